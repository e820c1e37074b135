/*
 * Runs every database call of the content classes on SQLite. Each call to Run opens its own
 * connection, binds the caller's values as @p0, @p1, … in order, and hands the command to Query,
 * Execute or Scalar. ToList maps result columns onto entity properties by name, and First, Get and
 * Page build on it. RUD builds an insert, update or delete from an entity's readable properties,
 * limited to the table's real columns. It reads those columns once per table and keeps them in a
 * cache that is cleared whenever ConnectionString is set.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;
using DataLayer.Components;

namespace DataLayer
{
    /// <summary>
    /// Runs SQL on the site's SQLite database. Values go in as parameters @p0, @p1, ...;
    /// the Where, Orderfld and ReturnFields fragments of a QueryParam are used as given.
    /// </summary>
    public static class DbHelper
    {
        private static string connectionString;
        /// <summary>
        /// Column names of each table, filled by Columns and read by RUD. Table keys ignore case,
        /// so "users" and "Users" share one entry; all access locks on the dictionary itself.
        /// </summary>
        private static readonly Dictionary<string, HashSet<string>> columns = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The connection setting "CALDARIO" of web.config, |DataDirectory| being App_Data.</summary>
        public static string ConnectionString
        {
            get
            {
                if (connectionString == null)
                {
                    // AppDomainAppPath is null outside a hosted web app, so the process's base
                    // directory stands in for the site root.
                    string dataDir = Path.Combine(HttpRuntime.AppDomainAppPath ?? AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                    connectionString = ConfigurationManager.ConnectionStrings["CALDARIO"].ConnectionString.Replace("|DataDirectory|", dataDir);
                }
                return connectionString;
            }
            // Clearing the cache stops RUD from using column lists read from a different database.
            set { connectionString = value; lock (columns) columns.Clear(); }
        }

        /// <summary>
        /// The connection is disposed as soon as run returns, so whatever run produces must be
        /// fully read inside it, as Query does by loading a DataTable.
        /// </summary>
        private static T Run<T>(string sql, object[] args, Func<SqliteCommand, T> run)
        {
            using (SqliteConnection cn = new SqliteConnection(ConnectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, cn))
            {
                // Position gives the name: args {5, "a"} bind @p0=5 and @p1="a"; a null binds as
                // SQL NULL.
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                cn.Open();
                return run(cmd);
            }
        }

        public static DataTable Query(string sql, params object[] args)
        {
            return Run(sql, args, cmd =>
            {
                DataTable dt = new DataTable();
                using (SqliteDataReader r = cmd.ExecuteReader()) dt.Load(r);
                return dt;
            });
        }

        public static int Execute(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteNonQuery());
        }

        public static object Scalar(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteScalar());
        }

        /// <summary>The rows as entities: each column fills the property of its name.</summary>
        public static List<T> ToList<T>(DataTable dt) where T : new()
        {
            // props is indexed like the columns; a null slot means the column has no writable
            // public property and is skipped for every row.
            PropertyInfo[] props = new PropertyInfo[dt.Columns.Count];
            for (int i = 0; i < props.Length; i++)
            {
                PropertyInfo p = typeof(T).GetProperty(dt.Columns[i].ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p != null && p.CanWrite) props[i] = p;
            }
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                for (int i = 0; i < props.Length; i++)
                {
                    // A NULL value leaves the property as new T() set it.
                    if (props[i] == null || row[i] == DBNull.Value) continue;
                    Type t = Nullable.GetUnderlyingType(props[i].PropertyType) ?? props[i].PropertyType;
                    // Enum properties go through ToInt32 because ChangeType cannot produce an
                    // enum: a stored 1 in a DataTable_Action property gives Update.
                    props[i].SetValue(item, t.IsEnum ? Enum.ToObject(t, Convert.ToInt32(row[i])) : Convert.ChangeType(row[i], t));
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>The first row of a query as an entity, or an empty entity when there is none.</summary>
        public static T First<T>(string sql, params object[] args) where T : new()
        {
            List<T> list = ToList<T>(Query(sql, args));
            // With no rows the caller gets a freshly constructed entity; IsInCart and CheckUser
            // test its ID to tell this case apart.
            return list.Count > 0 ? list[0] : new T();
        }

        /// <summary>The row of a table with this ID, or an empty entity.</summary>
        public static T Get<T>(string table, int id) where T : new()
        {
            return First<T>(string.Format("select * from [{0}] where ID=@p0", table), id);
        }

        /// <summary>One page of a table: qp.Where filters (its @p0, @p1... are args), qp.Orderfld sorts, in qp.OrderType's direction unless it names its own, PageSize 0 means all rows; the rows' ID comes back whatever qp.ReturnFields names, for the lists' links.</summary>
        public static List<T> Page<T>(string table, QueryParam qp, ref int count, params object[] args) where T : new()
        {
            // The count covers every row matching Where, not only the page, and uses the same args
            // for its placeholders.
            count = Convert.ToInt32(Scalar(string.Format("select count(*) from [{0}] {1}", table, qp.Where), args));
            string fields = string.IsNullOrEmpty(qp.ReturnFields) ? "*" : qp.ReturnFields;
            // Matches * or ID only as a whole list item: "ID,Title" stays as is, "Title" becomes
            // "ID,Title", and "PID,Title" becomes "ID,PID,Title".
            if (!Regex.IsMatch(fields, @"(^|,)\s*(\*|ID)\s*(,|$)", RegexOptions.IgnoreCase))
                fields = "ID," + fields;
            string sql = string.Format("select {0} from [{1}] {2}", fields, table, qp.Where);
            if (!string.IsNullOrEmpty(qp.Orderfld))
                sql += " order by " + qp.Orderfld + (Regex.IsMatch(qp.Orderfld, @"\s(asc|desc)\s*$", RegexOptions.IgnoreCase) ? ""
                    : qp.OrderType == (int)EnumHelper.OrderType.Desc ? " desc" : " asc");
            if (qp.PageSize <= 0)
                return ToList<T>(Query(sql, args));
            // Paging values follow the caller's args so their numbers come next. With one arg,
            // PageSize 10 and PageIndex 3, the query ends with limit @p1 offset @p2, giving offset
            // 20; a PageIndex below 1 counts as 1.
            List<object> pageArgs = new List<object>(args) { qp.PageSize, (Math.Max(qp.PageIndex, 1) - 1) * qp.PageSize };
            return ToList<T>(Query(sql + string.Format(" limit @p{0} offset @p{1}", args.Length, args.Length + 1), pageArgs.ToArray()));
        }

        private static HashSet<string> Columns(string table)
        {
            lock (columns)
            {
                HashSet<string> set;
                if (!columns.TryGetValue(table, out set))
                {
                    set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    foreach (DataRow r in Query(string.Format("pragma table_info([{0}])", table)).Rows)
                        set.Add(r["name"].ToString());
                    columns[table] = set;
                }
                return set;
            }
        }

        /// <summary>
        /// Inserts, updates or deletes the entity's row by its DataTable_Action_: an insert
        /// answers the new ID, an update or delete the number of rows it touched.
        /// </summary>
        public static int RUD(string table, Entity e)
        {
            // A delete needs only the ID; no other property is read.
            if (e.DataTable_Action_ == DataTable_Action.Delete)
                return Execute(string.Format("delete from [{0}] where ID=@p0", table), e.ID);
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            HashSet<string> cols = Columns(table);
            foreach (PropertyInfo p in e.GetType().GetProperties())
            {
                // ID is left out so an insert lets SQLite assign it and an update uses it only in
                // the where clause. Properties that are not columns of the table are skipped.
                if (p.Name == "ID" || !cols.Contains(p.Name) || !p.CanRead) continue;
                object v = p.GetValue(e, null);
                names.Add(p.Name);
                values.Add(v is Enum ? Convert.ToInt32(v) : v);
            }
            string sql;
            if (e.DataTable_Action_ == DataTable_Action.Insert)
            {
                string[] ps = new string[names.Count];
                for (int i = 0; i < ps.Length; i++) ps[i] = "@p" + i;
                // last_insert_rowid runs in the same command on the same connection, so it answers
                // the ID of this insert.
                sql = string.Format("insert into [{0}] ([{1}]) values ({2}); select last_insert_rowid();", table, string.Join("],[", names), string.Join(",", ps));
                return Convert.ToInt32(Scalar(sql, values.ToArray()));
            }
            string[] sets = new string[names.Count];
            for (int i = 0; i < sets.Length; i++) sets[i] = string.Format("[{0}]=@p{1}", names[i], i);
            // ID is added after the set values, so its parameter number equals names.Count: with
            // three columns the clause is where ID=@p3.
            values.Add(e.ID);
            sql = string.Format("update [{0}] set {1} where ID=@p{2}", table, string.Join(",", sets), names.Count);
            return Execute(sql, values.ToArray());
        }
    }
}
