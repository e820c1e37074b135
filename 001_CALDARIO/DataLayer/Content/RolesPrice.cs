using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The prices of products for each front-user role (table RolesPrice).</summary>
    public class RolesPrice
    {
        /// <summary>The role's price row of the product in the language, or an empty entity.</summary>
        public RolesPriceEntity GetRolesPriceEntityBy(int roleId, int proId, int language)
        {
            return DbHelper.First<RolesPriceEntity>("select * from RolesPrice where RoleId=@p0 and ProId=@p1 and Language=@p2", roleId, proId, language);
        }

        public List<RolesPriceEntity> GetRolesPriceListByProId(int proId, int language)
        {
            return DbHelper.ToList<RolesPriceEntity>(DbHelper.Query("select * from RolesPrice where ProId=@p0 and Language=@p1", proId, language));
        }

        public int RUD_RolesPriceEntity(RolesPriceEntity e)
        {
            return DbHelper.RUD("RolesPrice", e);
        }
    }
}
