using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DataLayer.Components;

namespace DataLayer
{
    /// <summary>
    /// What the class trees share. Columns are the prefix (Class or EnClass) plus Name, ParentId,
    /// Order, Leaf (the depth, 1 at the top), ChildCount and Path (",A,B,": the path tokens from the root).
    /// </summary>
    public class ClassTree<T> where T : Entity, new()
    {
        private readonly string table;
        private readonly string prefix;

        public ClassTree(string table, string prefix)
        {
            this.table = table;
            this.prefix = prefix;
        }

        public T Get(int id)
        {
            return DbHelper.Get<T>(table, id);
        }

        public List<T> List(QueryParam qp, ref int count)
        {
            return DbHelper.Page<T>(table, qp, ref count);
        }

        /// <summary>The classes right under a parent, in the page qp asks for.</summary>
        public List<T> ChildList(int parentId, QueryParam qp, ref int count)
        {
            qp.Where = string.Format("Where [{0}ParentId]=@p0", prefix);
            return DbHelper.Page<T>(table, qp, ref count, parentId);
        }

        public int RUD(T e)
        {
            return DbHelper.RUD(table, e);
        }

        /// <summary>Runs "update table set {set} where {where}" with the callers' fragments.</summary>
        public int Update(string set, string where)
        {
            return DbHelper.Execute(string.Format("update [{0}] set {1} where {2}", table, set, where));
        }

        /// <summary>The class name, or "" when there is no such class.</summary>
        public string Title(int id)
        {
            return Convert.ToString(DbHelper.Scalar(string.Format("select [{0}Name] from [{1}] where ID=@p0", prefix, table), id));
        }

        /// <summary>" &gt; " and a link (url=ID) for each class from the root down to this one.</summary>
        public string TitlePath(int id, string url)
        {
            StringBuilder sb = new StringBuilder();
            string sql = string.Format("select ID, [{0}Name] from [{1}] where (select [{0}Path] from [{1}] where ID=@p0) like [{0}Path] || '%' order by [{0}Leaf]", prefix, table);
            foreach (DataRow r in DbHelper.Query(sql, id).Rows)
                sb.AppendFormat(" &gt; <a href='{0}={1}'>{2}</a>", url, r[0], r[1]);
            return sb.ToString();
        }

        /// <summary>Removes the class with all classes under it and takes one off its parent's child count.</summary>
        public int Delete(int id)
        {
            DbHelper.Execute(string.Format("update [{1}] set [{0}ChildCount]=[{0}ChildCount]-1 where ID=(select [{0}ParentId] from [{1}] where ID=@p0)", prefix, table), id);
            return DbHelper.Execute(string.Format("delete from [{1}] where [{0}Path] like (select [{0}Path] from [{1}] where ID=@p0) || '%'", prefix, table), id);
        }
    }
}
