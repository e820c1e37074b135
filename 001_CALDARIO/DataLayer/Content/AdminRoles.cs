/*
 * Access to table AdminRoles through DbHelper: one scalar lookup for a role's name, plus the get,
 * page and save calls.
 */
using System;
using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The admin roles.</summary>
    public class AdminRoles
    {
        /// <summary>The role's name, or "" when there is none.</summary>
        public string GetAdminRoleName(int id)
        {
            // Convert.ToString maps a null or DBNull result to "", so callers get an empty name
            // rather than null.
            return Convert.ToString(DbHelper.Scalar("select RoleName from AdminRoles where ID=@p0", id));
        }

        public AdminRolesEntity GetAdminRolesEntity(int id)
        {
            return DbHelper.Get<AdminRolesEntity>("AdminRoles", id);
        }

        public List<AdminRolesEntity> GetAdminRolesList(QueryParam qp, ref int count)
        {
            return DbHelper.Page<AdminRolesEntity>("AdminRoles", qp, ref count);
        }

        public int RUD_AdminRolesEnity(AdminRolesEntity e)
        {
            return DbHelper.RUD("AdminRoles", e);
        }
    }
}
