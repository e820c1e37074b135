using System.Collections.Generic;
using DataLayer.Components;

namespace DataLayer.Content
{
    /// <summary>The Chinese products.</summary>
    public class Pro
    {
        public ProductsEntity GetProductsEntity(int id)
        {
            return DbHelper.Get<ProductsEntity>("Products", id);
        }

        public string GetProEntityTitle(int id)
        {
            return GetProductsEntity(id).ProLongName;
        }

        /// <summary>args are the values of the Where fragment's @p0, @p1... (a list's search).</summary>
        public List<ProductsEntity> GetProductsList(QueryParam qp, ref int count, params object[] args)
        {
            return DbHelper.Page<ProductsEntity>("Products", qp, ref count, args);
        }

        /// <summary>ID and short name of the products, for choosing related products.</summary>
        public List<ProductsEntity> GetProductsListShort(QueryParam qp, ref int count)
        {
            qp.ReturnFields = "ID,ProShortName";
            return GetProductsList(qp, ref count);
        }

        /// <summary>The products of a class and of the classes under it (their path starts with its path).</summary>
        public List<ProductsEntity> GetProductsListAllByClassId(int classId, QueryParam qp, ref int count)
        {
            qp.Where = "Where ProClassPath like (select ClassPath from [ProClass] where ID=@p0)||'%'";
            return DbHelper.Page<ProductsEntity>("Products", qp, ref count, classId);
        }

        /// <summary>The IDs of the related news.</summary>
        public string[] GetProAddNews(int id)
        {
            return (GetProductsEntity(id).ProNews ?? "").Split(',');
        }

        /// <summary>The IDs of the related products.</summary>
        public string[] GetProAddPros(int id)
        {
            return (GetProductsEntity(id).ProIds ?? "").Split(',');
        }

        public int RUD_ProductsEntity(ProductsEntity e)
        {
            return DbHelper.RUD("Products", e);
        }
    }
}
