/*
 * Front-end control that, on the first load, writes a jQuery script into ShowScript to build a
 * collapsible news class tree. The script runs on DOM ready and turns #newclasstree into a
 * collapsed treeview. For each class it appends an li either to that root or to the ul with id
 * ncnode{parentId}. After each append it calls treeview add, so the plugin wires the new branch.
 * Classes come sorted by EnClassLeaf then EnClassOrder, so a child's target ul exists only if its
 * parent's row was emitted first.
 */
#region
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.BasePage;
using DataLayer.Content;
using DataLayer.Components;
using System.Text;
using System.Collections.Generic;
#endregion

namespace CALDARIO.en.Module
{
    public partial class NewClass : System.Web.UI.UserControl
    {
        EnNewClass nc;
        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new EnNewClass();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            OutJs();
        }
        /// <summary>
        /// 输出树
        /// </summary>
        private void OutJs()
        { 
            int total=0;
            string LinkUrl = "";
            QueryParam qp = new QueryParam();
            qp.Orderfld = "EnClassLeaf,EnClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;

            List<EnNewClassEntity> list = nc.GetEnNewClassList(qp, ref total);

            StringBuilder sb = new StringBuilder();
            sb.Append("<script language='JavaScript'>\n");
            sb.Append("$(document).ready(function(){\n");
            sb.Append("$(\"#newclasstree\").treeview({collapsed: true});\n");
            sb.Append("var branches=\"\";\n");

                // Every class links to EnNewIndex.aspx with its ID as NewClassId.
                foreach (EnNewClassEntity en in list)
                {
                    LinkUrl = string.Format("EnNewIndex.aspx?NewClassId={0}", en.ID.ToString());
                    // EnClassLeaf 1 appends to #newclasstree; any other value appends to
                    // #ncnode{EnClassParentId}. A class with children also gets an empty ul with
                    // id ncnode{ID} for its children. Example: class 3 with children emits ul
                    // ncnode3, and its child 11 is appended to #ncnode3.
                    if (en.EnClassLeaf == 1)
                    {
                        if (en.EnClassChildCount == 0)
                        {
                            sb.AppendFormat("branches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#{2}\");\n", LinkUrl, Common.ReplaceJs(en.EnClassName), "newclasstree");
                            sb.Append("$(\"#newclasstree\").treeview({add: branches});\n");
                        }
                        else
                        {
                            sb.AppendFormat("branches = $(\"<li><a href='{0}'>{1}</a><ul id='ncnode{2}'></ul></li>\").appendTo(\"#{3}\");\n", LinkUrl, Common.ReplaceJs(en.EnClassName), en.ID,"newclasstree");
                            sb.Append("$(\"#newclasstree\").treeview({add: branches});\n");
                        }
                    }
                    else
                    {
                        if (en.EnClassChildCount == 0)
                        {
                            sb.AppendFormat("branches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#ncnode{2}\");", LinkUrl, Common.ReplaceJs(en.EnClassName), en.EnClassParentId);
                            sb.Append("$(\"#newclasstree\").treeview({add: branches});\n");
                        }
                        else
                        {
                            sb.AppendFormat("branches = $(\"<li><a href='{0}'>{1}</a><ul id='ncnode{2}'></ul></li>\").appendTo(\"#ncnode{3}\");\n", LinkUrl, Common.ReplaceJs(en.EnClassName), en.ID, en.EnClassParentId);
                            sb.Append("$(\"#newclasstree\").treeview({add: branches});\n");
                        }
                    }


                }
          
            // Closes the document-ready callback opened at the start.
            sb.Append("});");
            sb.Append("</script>\n");
            ShowScript.Text = sb.ToString();
        }
    }
}
