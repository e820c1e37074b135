/*
 * Renders the other-class menu as a collapsible tree. On the first load it reads all other
 * classes, ordered by ClassLeaf and then ClassOrder ascending. It writes a script into ShowScript
 * that, once the document is ready, appends one list item per class and registers it with the
 * jQuery treeview plugin. Entries with ClassLeaf 1 go straight under #otherclasstree, the others
 * under their parent's ul ocnode{ClassParentId}, and a class with children also gets an empty ul
 * ocnode{ID} to hold them.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using DataLayer;

namespace CALDARIO.Module
{
    public class OtherClass : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Literal ShowScript;
        private DataLayer.Content.OtherClass oc;
        protected void Page_Load(object sender, EventArgs e)
        {
            oc = new DataLayer.Content.OtherClass();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            //显示数据
            OutJs();

        }

        /// <summary>
        /// 输出JS
        /// </summary>
        private void OutJs()
        {
            int count = 0;
            DataLayer.Components.QueryParam qp = new DataLayer.Components.QueryParam();
            // Sorting on ClassLeaf first means an entry whose ClassLeaf is larger than its
            // parent's is emitted after the parent, so the ocnode list it is appended to already
            // exists when the script runs.
            qp.Orderfld = "ClassLeaf,ClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            System.Collections.Generic.List<DataLayer.Components.OtherClassEntity> odl = this.oc.GetOtherClassList(qp, ref count);
            string str = "";//URL
            int currindex = 0;
            System.Text.StringBuilder sb = new StringBuilder();
            sb.Append("<script language='JavaScript'>\n");
            sb.Append("$(document).ready(function(){\n");
            // The tree is initialised collapsed before any branch exists; each branch is added
            // afterwards with treeview({add: ...}).
            sb.Append("$(\"#otherclasstree\").treeview({collapsed: true});\n");
            sb.Append("var otherbranches=\"\";\n");
            foreach (DataLayer.Components.OtherClassEntity oe in odl)
            {
                currindex++;
                // Each item links to OtherIndex.aspx with the class ID, for example
                // OtherIndex.aspx?OtherClassId=5.
                str = "OtherIndex.aspx?OtherClassId=" + oe.ID.ToString();
                if (oe.ClassLeaf == 1)
                {
                    // The name goes through ReplaceJs in each template because it is written
                    // inside a double-quoted JavaScript string.
                    if (oe.ClassChildCount == 0)
                    {
                        //沒有子节点或已删除子节点的叶子节点
                        sb.AppendFormat("otherbranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#{2}\");\n", str, DataLayer.Common.ReplaceJs(oe.ClassName), "otherclasstree");
                        sb.Append("$(\"#otherclasstree\").treeview({add: otherbranches});\n");
                    }
                    else
                    {
                        //有子节点的叶子节点
                        sb.AppendFormat("otherbranches = $(\"<li><a href='{0}'>{1}</a><ul id='ocnode{2}'></ul></li>\").appendTo(\"#{3}\");\n", str, DataLayer.Common.ReplaceJs(oe.ClassName), oe.ID, "otherclasstree");
                        // For class 5 with children this writes an item holding ul id='ocnode5',
                        // and a later child with ClassParentId 5 is appended to #ocnode5.
                        sb.Append("$(\"#otherclasstree\").treeview({add: otherbranches});\n");
                    }
                }
                else
                {
                    //非叶子节点
                    if (oe.ClassChildCount == 0)
                    {
                        //沒有子节点或已删除子节点的叶子节点
                        sb.AppendFormat("otherbranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#ocnode{2}\");", str, DataLayer.Common.ReplaceJs(oe.ClassName), oe.ClassParentId);
                        // A child entry attaches to #ocnode{ClassParentId}; jQuery's appendTo adds
                        // nothing when no element with that id is in the page.
                        sb.Append("$(\"#otherclasstree\").treeview({add: otherbranches});\n");
                    }
                    else
                    {
                        sb.AppendFormat("otherbranches = $(\"<li><a href='{0}'>{1}</a><ul id='ocnode{2}'></ul></li>\").appendTo(\"#ocnode{3}\");\n", str, DataLayer.Common.ReplaceJs(oe.ClassName), oe.ID, oe.ClassParentId);
                        sb.Append("$(\"#otherclasstree\").treeview({add: otherbranches});\n");
                    }
                }
            }
            // Closes the ready handler opened at the top; the whole script becomes the literal's
            // text.
            sb.Append("});");
            sb.Append("</script>\n");
            this.ShowScript.Text = sb.ToString();
        }
    }
}
