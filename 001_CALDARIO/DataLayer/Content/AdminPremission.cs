using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The admin modules and the roles' rights on them.</summary>
    public class AdminPremission
    {
        /// <summary>Every admin module, by code.</summary>
        public List<ModuleEntity> GetModeuleList()
        {
            return DbHelper.ToList<ModuleEntity>(DbHelper.Query("select * from Module order by PageCode"));
        }

        /// <summary>The role's rights on the module code (PValue 0 when it has none).</summary>
        public AdminPremissionEntity GetAdminPremissionBy(int roleId, string pageCode)
        {
            return DbHelper.First<AdminPremissionEntity>("select * from AdminPremission where RoleID=@p0 and PageCode=@p1", roleId, pageCode);
        }

        /// <summary>Removes all of the role's rights.</summary>
        public int Move_AdminPremission(int roleId)
        {
            return DbHelper.Execute("delete from AdminPremission where RoleID=@p0", roleId);
        }

        public int RUD_AdminPremissionEntity(AdminPremissionEntity e)
        {
            return DbHelper.RUD("AdminPremission", e);
        }
    }
}
