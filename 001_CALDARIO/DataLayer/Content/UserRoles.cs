using System;
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The front-user roles (table UserRoles).</summary>
    public class UserRoles
    {
        public RolesEntity GetRolesEntity(int id)
        {
            return DbHelper.Get<RolesEntity>("UserRoles", id);
        }

        public List<RolesEntity> GetRolesList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<RolesEntity>("UserRoles", qp, ref count);
        }

        /// <summary>The ID of the default role that new users get, 0 when no role is default.</summary>
        public int GetDefaultRoles()
        {
            return Convert.ToInt32(DbHelper.Scalar("select ID from UserRoles where IsDef=1 order by ID limit 1"));
        }

        /// <summary>Whether some role is the default one.</summary>
        public bool IsHaveDef()
        {
            return GetDefaultRoles() != 0;
        }

        public int RUD_RolesEntity(RolesEntity e)
        {
            return DbHelper.RUD("UserRoles", e);
        }
    }
}
