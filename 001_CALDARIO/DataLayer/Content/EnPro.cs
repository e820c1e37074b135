using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The English products.</summary>
    public class EnPro
    {
        public EnProductsEntity GetEnProductsEntity(int id)
        {
            return DbHelper.Get<EnProductsEntity>("EnProducts", id);
        }

        public string GetEnProductsEntityTitle(int id)
        {
            return GetEnProductsEntity(id).EnProLongName;
        }

        /// <summary>args are the values of the Where fragment's @p0, @p1... (a list's search).</summary>
        public List<EnProductsEntity> GetEnProductsList(QueryParam qp, ref int count, params object[] args)
        {
            return DbHelper.Page<EnProductsEntity>("EnProducts", qp, ref count, args);
        }

        /// <summary>ID and short name of the products, for choosing related products.</summary>
        public List<EnProductsEntity> GetEnProductsListShort(QueryParam qp, ref int count)
        {
            qp.ReturnFields = "ID,EnProShortName";
            return GetEnProductsList(qp, ref count);
        }

        /// <summary>The products of a class and of the classes under it (their path starts with its path).</summary>
        public List<EnProductsEntity> GetEnProductsListAllByClassId(int classId, QueryParam qp, ref int count)
        {
            qp.Where = "Where EnProClassPath like (select EnClassPath from [EnProClass] where ID=@p0)||'%'";
            return DbHelper.Page<EnProductsEntity>("EnProducts", qp, ref count, classId);
        }

        /// <summary>The IDs of the related news.</summary>
        public string[] GetEnProAddNews(int id)
        {
            return (GetEnProductsEntity(id).EnProNews ?? "").Split(',');
        }

        /// <summary>The IDs of the related products.</summary>
        public string[] GetEnProAddPros(int id)
        {
            return (GetEnProductsEntity(id).EnProIds ?? "").Split(',');
        }

        public int RUD_EnProductsEntity(EnProductsEntity e)
        {
            return DbHelper.RUD("EnProducts", e);
        }
    }
}
