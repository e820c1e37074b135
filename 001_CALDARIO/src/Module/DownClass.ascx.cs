/*
 * Builds the front-end download category tree as a jQuery script written into the ShowScript
 * literal. On first load OutJs reads all categories, ordered by ClassLeaf, then ClassOrder,
 * ascending. Run on document ready, the script makes #downclasstree a collapsed treeview and then
 * appends one list item per category. Each item links to DownIndex.aspx with its ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Caching;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Module
{
    /// <summary>
    /// 分类
    /// </summary>
    public class DownClass : System.Web.UI.UserControl
    {
        int DownClassId = Common.sink<int>("DownClassId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        DataLayer.Content.DownClass dc;
        protected System.Web.UI.WebControls.Literal ShowScript;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Must exist before BindData runs OutJs, which reads the categories through it.
            dc = new DataLayer.Content.DownClass();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            OutJs();
        }
        /// <summary>
        /// 输出JS变量
        /// </summary>
        private void OutJs()
        {
            int Icount = 0;
            string Url = "";
            QueryParam qp = new QueryParam();
            qp.Orderfld = "ClassLeaf,ClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            List<DownClassEntity> list = dc.GetDownClassList(qp, ref Icount);

            StringBuilder strbul = new StringBuilder();
            strbul.Append("<script language='JavaScript'>\n");
            strbul.Append("$(document).ready(function(){\n");
            strbul.Append("$(\"#downclasstree\").treeview({collapsed: true});\n");
            strbul.Append("var downbranches=\"\";\n");
            foreach (DownClassEntity item in list)
            {
                Url = "DownIndex.aspx?DownClassId=" + item.ID.ToString();
                // ClassLeaf 1 appends to the #downclasstree root; other items append into
                // #dcnode{ClassParentId}, which exists only if the parent came earlier in the
                // sorted list.
                if (item.ClassLeaf == 1)
                {
                    // A childless category is a bare item; one with children gets an empty ul with
                    // id dcnode{ID} for its own children, e.g. ID 9 gets dcnode9.
                    if (item.ClassChildCount == 0)
                    {
                        strbul.AppendFormat("downbranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#{2}\");\n", Url, Common.ReplaceJs(item.ClassName), "downclasstree");
                        // Each appended branch is passed to treeview's add option right after
                        // insertion, so the plugin includes it in the tree.
                        strbul.Append("$(\"#downclasstree\").treeview({add: downbranches});\n");
                    }
                    else
                    {
                        strbul.AppendFormat("downbranches = $(\"<li><a href='{0}'>{1}</a><ul id='dcnode{2}'></ul></li>\").appendTo(\"#{3}\");\n", Url, Common.ReplaceJs(item.ClassName), item.ID, "downclasstree");
                        strbul.Append("$(\"#downclasstree\").treeview({add: downbranches});\n");
                    }
                }
                else
                {
                    if (item.ClassChildCount == 0)
                    {
                        strbul.AppendFormat("downbranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#dcnode{2}\");", Url, Common.ReplaceJs(item.ClassName), item.ClassParentId);
                        strbul.Append("$(\"#downclasstree\").treeview({add: downbranches});\n");
                    }
                    else
                    {
                        strbul.AppendFormat("downbranches = $(\"<li><a href='{0}'>{1}</a><ul id='dcnode{2}'></ul></li>\").appendTo(\"#dcnode{3}\");\n", Url, Common.ReplaceJs(item.ClassName), item.ID, item.ClassParentId);
                        strbul.Append("$(\"#downclasstree\").treeview({add: downbranches});\n");
                    }
                }
            }
            // Closes the document-ready function opened at the start of the script.
            strbul.Append("});");
            strbul.Append("</script>\n");
            ShowScript.Text = strbul.ToString();
        }
    }
}
