/*
 * Renders the product class tree as a jQuery treeview. It loads every product class and writes a
 * document-ready script that appends one list item per class, each linking to
 * ProList.aspx?ProClassId=ID. Classes with ClassLeaf 1 go under #proclasstree, and all others go
 * under their parent's pcnode list; a class with children also gets its own empty pcnode{ID} list.
 * The script is placed in the ShowScript literal on first load only.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DataLayer.Components;
using DataLayer;
using System.Text;

namespace CALDARIO.Module
{
    public class ProClass : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Literal ShowScript;

        DataLayer.Content.ProClass pc;

        protected void Page_Load(object sender, EventArgs e)
        {
            pc = new DataLayer.Content.ProClass();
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
        /// 输出父类到子类的js树状代码
        /// </summary>
        private void OutJs()
        {
            int count = 0;
            string link = "";

            //产品分类

            QueryParam p = new QueryParam();

            // The order matters: a child is appended to #pcnode{ClassParentId}, so its parent's
            // item must already have been written. Sorting by ClassLeaf, then ClassOrder, puts
            // parents first when ClassLeaf grows with depth.
            p.Orderfld = "ClassLeaf,ClassOrder";
            p.OrderType = (int)EnumHelper.OrderType.Asc;

            List<ProClassEntity> list = pc.GetProClassList(p, ref count);

            StringBuilder sb = new StringBuilder();

            sb.Append("<script language='JavaScript'>\n");

            sb.Append("$(document).ready(function(){\n");
            // The tree starts collapsed. After each append, the add option makes the treeview take
            // in the new branch.
            sb.Append("$(\"#proclasstree\").treeview({collapsed: true});\n");
            sb.Append("var probranches=\"\";\n");

            foreach (var entity in list)
            {
                link = "ProList.aspx?ProClassId=" + entity.ID.ToString();
                // ClassLeaf 1 goes to the root; any other value hangs off the parent list. For
                // example, class 8 with ClassParentId 5 goes under #pcnode5, which was created by
                // class 5.
                if (entity.ClassLeaf == 1)
                {
                    if (entity.ClassChildCount == 0)
                    {
                        // Class names pass through ReplaceJs before they are put inside the script
                        // string; the link holds only the integer ID.
                        sb.AppendFormat("probranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#{2}\");\n", link, DataLayer.Common.ReplaceJs(entity.ClassName), "proclasstree");
                        sb.Append("$(\"#proclasstree\").treeview({add: probranches});\n");
                    }
                    else
                    {
                        // A class with children also writes an empty ul with id pcnode{ID}, for
                        // its children to append to.
                        sb.AppendFormat("probranches = $(\"<li><a href='{0}'>{1}</a><ul id='pcnode{2}'></ul></li>\").appendTo(\"#{3}\");\n", link, DataLayer.Common.ReplaceJs(entity.ClassName), entity.ID, "proclasstree");
                        sb.Append("$(\"#proclasstree\").treeview({add: probranches});\n");
                    }

                }
                else
                {
                    if (entity.ClassChildCount == 0)
                    {
                        sb.AppendFormat("probranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#pcnode{2}\");", link, DataLayer.Common.ReplaceJs(entity.ClassName), entity.ClassParentId);
                        sb.Append("$(\"#proclasstree\").treeview({add: probranches});\n");
                    }
                    else
                    {
                        sb.AppendFormat("probranches = $(\"<li><a href='{0}'>{1}</a><ul id='pcnode{2}'></ul></li>\").appendTo(\"#pcnode{3}\");\n", link, DataLayer.Common.ReplaceJs(entity.ClassName), entity.ID, entity.ClassParentId);
                        sb.Append("$(\"#proclasstree\").treeview({add: probranches});\n");
                    }

                }


            }



            // Closes the document-ready function opened above.
            sb.Append("});");

            sb.Append("</script>\n");

            ShowScript.Text = sb.ToString();


        }
    }
}
