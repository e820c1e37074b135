/*
 * Builds a jQuery treeview of all NewClassEntity rows by writing a script into the ShowScript
 * literal on first load. OutJs reads the rows sorted by ClassLeaf, then ClassOrder. For each row
 * it emits a statement that appends an <li> link to NewIndex.aspx?NewClassId=<ID>, either to
 * #newclasstree or to its parent's ncnode <ul>, and then registers that branch with treeview. The
 * whole script runs on document ready.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Text;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Module
{
    /// <summary>
    ///NewClass 的摘要说明
    /// </summary>
    public class NewClass : System.Web.UI.UserControl
    {
        protected Literal ShowScript;

        DataLayer.Content.NewClass nc;     //聚合新闻类

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new DataLayer.Content.NewClass();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// BindData方法
        /// </summary>
        void BindData()
        {
            OutJs();
        }

        /// <summary>
        /// OutJs方法
        /// </summary>
        void OutJs()
        {
            int count = 0;
            String link = "";
            QueryParam Query = new QueryParam();
            // Order matters here. A row whose ClassLeaf is not 1 is appended to
            // #ncnode{ClassParentId}, which exists only if the parent's row ran earlier and had a
            // non-zero ClassChildCount; this ascending sort is what sets that order.
            Query.Orderfld = "ClassLeaf,ClassOrder";
            Query.OrderType = (int)DataLayer.EnumHelper.OrderType.Asc;

            List<NewClassEntity> nclist = nc.GetNewClassList(Query, ref count);

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("<script language='JavaScript'>\n");
            strBuilder.Append("$(document).ready(function(){\n");
            // Starts the tree collapsed before any branch is added.
            strBuilder.Append("$(\"#newclasstree\").treeview({collapsed: true});\n");
            strBuilder.Append("var branches=\"\";\n");


            foreach (NewClassEntity classentity in nclist)
            {
                // The link is built from the integer ID, so only the class name needs ReplaceJs
                // below.
                link = "NewIndex.aspx?NewClassId=" + classentity.ID.ToString();

                // ClassLeaf 1 rows attach to the root list; rows with any other value go under
                // their parent.
                if (classentity.ClassLeaf == 1)    //如果是节点
                {
                    // A row with children also gets an empty <ul id='ncnode{ID}'>. For example, ID
                    // 5 yields ncnode5, the target for rows whose ClassParentId is 5.
                    if (classentity.ClassChildCount == 0)     //是否有子栏目
                    {
                        strBuilder.AppendFormat("branches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#{2}\");\n", link, DataLayer.Common.ReplaceJs(classentity.ClassName), "newclasstree");
                        // Each appended branch is passed to treeview so that it joins the tree's
                        // expand and collapse handling.
                        strBuilder.Append("$(\"#newclasstree\").treeview({add: branches});\n");
                    }
                    else
                    {
                        strBuilder.AppendFormat("branches = $(\"<li><a href='{0}'>{1}</a><ul id='ncnode{2}'></ul></li>\").appendTo(\"#{3}\");\n", link, DataLayer.Common.ReplaceJs(classentity.ClassName), classentity.ID, "newclasstree");
                        strBuilder.Append("$(\"#newclasstree\").treeview({add: branches});\n");
                    }
                }
                else
                {
                    if (classentity.ClassChildCount == 0)     //是否有子栏目
                    {
                        strBuilder.AppendFormat("branches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#ncnode{2}\");", link, DataLayer.Common.ReplaceJs(classentity.ClassName), classentity.ClassParentId);
                        strBuilder.Append("$(\"#newclasstree\").treeview({add: branches});\n");
                    }
                    else
                    {
                        strBuilder.AppendFormat("branches = $(\"<li><a href='{0}'>{1}</a><ul id='ncnode{2}'></ul></li>\").appendTo(\"#ncnode{3}\");\n", link, DataLayer.Common.ReplaceJs(classentity.ClassName), classentity.ID, classentity.ClassParentId);
                        strBuilder.Append("$(\"#newclasstree\").treeview({add: branches});\n");
                    }
                }
            }

            // Closes the ready callback opened above.
            strBuilder.Append("});");
            strBuilder.Append("</script>\n");
            ShowScript.Text = strBuilder.ToString();
        }
    }
}
