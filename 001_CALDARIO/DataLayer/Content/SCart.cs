using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The shopping carts (table SCart); Clanguage 1 is the Chinese cart, 0 the English one.</summary>
    public class SCart
    {
        public SCartEntity GetSCartEntity(int id)
        {
            return DbHelper.Get<SCartEntity>("SCart", id);
        }

        /// <summary>The user's cart row of the product in the language, or an empty entity.</summary>
        public SCartEntity GetCartEntityBy(int proId, int userId, int language)
        {
            return DbHelper.First<SCartEntity>("select * from SCart where ProId=@p0 and UserId=@p1 and Clanguage=@p2", proId, userId, language);
        }

        public bool IsInCart(int proId, int userId, int language)
        {
            return GetCartEntityBy(proId, userId, language).ID != 0;
        }

        /// <summary>All the user's cart rows.</summary>
        public List<SCartEntity> GetSCartEntityBy(int userId)
        {
            return DbHelper.ToList<SCartEntity>(DbHelper.Query("select * from SCart where UserId=@p0", userId));
        }

        public List<ShoppingCartEntity> GetShoppingCartList(int userId)
        {
            return GetCartList("Products", "Pro", userId, (int)Language.Font);
        }

        public List<ShoppingCartEntity> GetEnShoppingCartList(int userId)
        {
            return GetCartList("EnProducts", "EnPro", userId, (int)Language.En);
        }

        /// <summary>
        /// The user's cart in the language with each product's short name and price: the price
        /// set (not 0) for the user's role, that product and the language, else the product's.
        /// </summary>
        private static List<ShoppingCartEntity> GetCartList(string table, string prefix, int userId, int language)
        {
            string sql = string.Format("select *, Price*ProCount as ProCountPrice from (select c.ID, c.ProId, p.{1}ShortName as ProName, c.[Count] as ProCount,"
                + " coalesce((select r.Price from RolesPrice r join users u on u.RoleId=r.RoleId where u.ID=c.UserId and r.ProId=c.ProId and r.Language=@p1 and r.Price<>0), cast(p.{1}Price as real)) as Price"
                + " from SCart c join [{0}] p on p.ID=c.ProId where c.UserId=@p0 and c.Clanguage=@p1) order by ID", table, prefix);
            return DbHelper.ToList<ShoppingCartEntity>(DbHelper.Query(sql, userId, language));
        }

        public int RUD_SCartEntity(SCartEntity e)
        {
            return DbHelper.RUD("SCart", e);
        }
    }
}
