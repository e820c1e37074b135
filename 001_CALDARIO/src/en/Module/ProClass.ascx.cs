/*
 * Renders the English product category tree as a client script. BindData calls OutJs, which loads
 * every category ordered by depth and then by order. For each category it emits a statement that
 * appends a list item to the tree. The script runs on document ready, sets up a collapsed treeview
 * on #proclasstree and registers each new branch with it. A category with children also gets an
 * empty nested list with the ID 'pcnode' plus its own ID, and its children are appended into that
 * list later.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.en.Module
{
    public class ProClass : System.Web.UI.UserControl
    {
        protected Literal ShowScript;

        #region 事件
        /// <summary>
        /// 事件：Page_Load
        /// </summary>
        private EnProClass pc;
        protected void Page_Load(object sender, EventArgs e)
        {
            pc = new EnProClass();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 操作：BindData
        /// </summary>
        private void BindData()
        {
            OutJs();
        }

        //输出栏目列表及页面显示
        private void OutJs()
        {
            int pcCount = 0;
            string strLink = "";

            QueryParam param = new QueryParam();
            // Ordering by depth first puts each parent before its children, so the 'pcnode' list a
            // child appends to already exists when the child's statement runs.
            param.Orderfld = "EnClassLeaf,EnClassOrder";
            param.OrderType = (int)EnumHelper.OrderType.Asc;
            List<EnProClassEntity> list = pc.GetEnProClassList(param,ref pcCount);
            System.Text.StringBuilder strJs = new System.Text.StringBuilder();
            strJs.Append("<script language='JavaScript'>\n");
            strJs.Append("$(document).ready(function(){\n");
            //挂树
            strJs.Append("$(\"#proclasstree\").treeview({collapsed: true});\n");
            strJs.Append("var probranches=\"\";\n");

            // Each node links to EnProList.aspx filtered by the category's own ID.
            foreach (EnProClassEntity row in list)
            {
                //遍历
                strLink = "EnProList.aspx?ProClassId=" + row.ID.ToString();
                //添加最外层节点，没有子节点，不做子节点的ID
                if (row.EnClassLeaf == 1)
                {
                    // A top-level category with no children gets a plain item; one with children
                    // also gets an empty ul to hold them.
                    if (row.EnClassChildCount == 0)
                    {
                        // Category names pass through Common.ReplaceJs before they are placed
                        // inside the quoted script string.
                        strJs.AppendFormat("probranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#{2}\");\n", strLink, Common.ReplaceJs(row.EnClassName), "proclasstree");
                        strJs.Append("$(\"#proclasstree\").treeview({add: probranches});\n");
                    }
                    else
                    {
                        // For example, category 7 with children renders ul id 'pcnode7'.
                        strJs.AppendFormat("probranches = $(\"<li><a href='{0}'>{1}</a><ul id='pcnode{2}'></ul></li>\").appendTo(\"#{3}\");\n", strLink, Common.ReplaceJs(row.EnClassName), row.ID, "proclasstree");
                        strJs.Append("$(\"#proclasstree\").treeview({add: probranches});\n");
                    }
                }
                else
                {
                    //添加下级节点，没有子节点
                    if (row.EnClassChildCount == 0)
                    {
                        // Deeper categories attach to their parent's list, e.g. a child of
                        // category 7 appends to '#pcnode7'.
                        strJs.AppendFormat("probranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#pcnode{2}\");", strLink, Common.ReplaceJs(row.EnClassName), row.EnClassParentId);
                        strJs.Append("$(\"#proclasstree\").treeview({add: probranches});\n");
                    }
                    else
                    {
                        strJs.AppendFormat("probranches = $(\"<li><a href='{0}'>{1}</a><ul id='pcnode{2}'></ul></li>\").appendTo(\"#pcnode{3}\");\n", strLink, Common.ReplaceJs(row.EnClassName), row.ID, row.EnClassParentId);
                        strJs.Append("$(\"#proclasstree\").treeview({add: probranches});\n");
                    }
                }
            }
            strJs.Append("});");
            strJs.Append("</script>\n");
            // The whole script is written into the literal in one assignment.
            this.ShowScript.Text = strJs.ToString();
        }
        #endregion
}
}
