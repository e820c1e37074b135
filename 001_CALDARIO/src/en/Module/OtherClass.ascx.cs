/*
 * Turns the English other-class list into a client script that builds a jQuery treeview and writes
 * it into the ShowScript literal. Each class becomes an li linking to
 * EnOtherIndex.aspx?OtherClassId={ID}, placed under the tree root or under its parent's node.
 */
using System;
using DataLayer.Content;
using System.Text;
using System.Collections.Generic;
using DataLayer.Components;

namespace CALDARIO.en.Module
{
    public class OtherClass : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Literal ShowScript;
        EnOtherClass oc;
        protected void Page_Load(object sender, EventArgs e)
        {
            oc = new EnOtherClass();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            OutJs();
        }
        private void OutJs()
        {
            int totalcount = 0;
            string branchesUrl = "";
            QueryParam qm = new QueryParam();
            // A child is appended to '#ocnode' plus its parent id, and that element exists only
            // after the parent's row has been emitted. The sort must therefore put every parent
            // before its children. EnClassOrder then orders siblings.
            qm.Orderfld = "EnClassLeaf,EnClassOrder";
            qm.OrderType = (int)DataLayer.EnumHelper.OrderType.Asc;
            List<EnOtherClassEntity> enClist = oc.GetEnOtherClassList(qm, ref totalcount);
            StringBuilder sb = new StringBuilder();
            // The script runs on document ready and needs an element with id otherclasstree on the
            // page.
            sb.Append("<script language='JavaScript'>\n");
            sb.Append("$(document).ready(function(){\n");
            // Sets the tree up with its branches collapsed before any nodes are added.
            sb.Append("$(\"#otherclasstree\").treeview({collapsed: true});\n");
            sb.Append("var otherbranches=\"\";\n");
            foreach (EnOtherClassEntity eno in enClist)
            {
                branchesUrl = "EnOtherIndex.aspx?OtherClassId=" + eno.ID.ToString();
                // Rows with EnClassLeaf 1 are appended straight under #otherclasstree. Any other
                // value puts the row under the ul whose id is ocnode{EnClassParentId}.
                if (eno.EnClassLeaf == 1)
                {
                    if (eno.EnClassChildCount == 0)
                    {
                        // The class name goes through ReplaceJs before it is placed inside the
                        // JavaScript string. The URL and the ids are built only from integers.
                        sb.AppendFormat("otherbranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#{2}\");\n", branchesUrl, DataLayer.Common.ReplaceJs(eno.EnClassName), "otherclasstree");
                        // Each new li is passed to treeview's add option, so it gets tree
                        // behaviour once it is inserted.
                        sb.Append("$(\"#otherclasstree\").treeview({add: otherbranches});\n");
                    }
                    else
                    {
                        // A class that has children also gets an empty ul with id ocnode{ID} to
                        // hold them. For example, ID 5 creates ocnode5, which receives later rows
                        // whose parent is 5.
                        sb.AppendFormat("otherbranches = $(\"<li><a href='{0}'>{1}</a><ul id='ocnode{2}'></ul></li>\").appendTo(\"#{3}\");\n", branchesUrl, DataLayer.Common.ReplaceJs(eno.EnClassName), eno.ID, "otherclasstree");
                        sb.Append("$(\"#otherclasstree\").treeview({add: otherbranches});\n");
                    }
                }
                else
                {
                    if (eno.EnClassChildCount == 0)
                    {
                        // A leaf-less child with no children of its own is appended under its
                        // parent's ocnode list.
                        sb.AppendFormat("otherbranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#ocnode{2}\");", branchesUrl, DataLayer.Common.ReplaceJs(eno.EnClassName), eno.EnClassParentId);
                        sb.Append("$(\"#otherclasstree\").treeview({add: otherbranches});\n");
                    }
                    else
                    {
                        // A child that has children of its own goes under its parent's list and
                        // opens its own ocnode{ID} list for the next level down.
                        sb.AppendFormat("otherbranches = $(\"<li><a href='{0}'>{1}</a><ul id='ocnode{2}'></ul></li>\").appendTo(\"#ocnode{3}\");\n", branchesUrl, DataLayer.Common.ReplaceJs(eno.EnClassName), eno.ID, eno.EnClassParentId);
                        sb.Append("$(\"#otherclasstree\").treeview({add: otherbranches});\n");
                    }
                }
            }
            // Closes the ready callback opened at the start of the script.
            sb.Append("});");
            sb.Append("</script>\n");
            ShowScript.Text = sb.ToString();
        }
    }
}
