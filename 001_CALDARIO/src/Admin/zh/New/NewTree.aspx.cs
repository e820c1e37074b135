/*
 * Emits a client-side script that draws the news category tree. OutJs reads all categories ordered
 * by ClassLeaf, then ClassOrder, ascending. It writes one call per category into the ShowScript
 * literal, attaching each either to treeRoot or to its parent's folder variable, and ends with
 * initializeDocument.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Admin.zh.New
{
    /// <summary>
    /// 新闻分类树
    /// </summary>
    public class NewTree : System.Web.UI.Page
    {
        NewClass newclass;
        protected HtmlForm form1;
        protected Literal ShowScript;
        protected void Page_Load(object sender, EventArgs e)
        {
            newclass = new NewClass();
            // Runs on every request, postbacks included, so the script is rebuilt from current
            // data each time.
            OutJs();
        }

        /// <summary>
        /// 构建JS
        /// </summary>
        private void OutJs()
        {
            int Icount = 0;
            string id = "";
            QueryParam qp = new QueryParam();
            qp.Orderfld = "ClassLeaf,ClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            List<NewClassEntity> ls = newclass.GetNewClassList(qp, ref Icount);

            StringBuilder strbul = new StringBuilder();
            strbul.Append("<script language='JavaScript'>\n");
            strbul.Append("Fold_id='';\n");
            strbul.Append("treeRoot = gFld(\"mainbody\", \"新闻分类列表\", \"0\",\"0\")\n");
            foreach (NewClassEntity item in ls)
            {
                id = item.ID.ToString();
                // ClassLeaf 1 attaches under treeRoot, and any other value under N{ClassParentId}.
                // That variable exists only if the parent was written earlier, and the ClassLeaf
                // sort is what is relied on to ensure that.
                if (item.ClassLeaf == 1)
                {
                    // A category with no children becomes a plain entry. One with children becomes
                    // a folder stored in N{ID}; e.g. ID 5 gives N5=insFld(...), and a child with
                    // parent 5 then uses insDoc(N5,...).
                    if (item.ClassChildCount == 0)
                    {
                        // Names go through Common.ReplaceJs before being placed inside the quoted
                        // script strings.
                        strbul.AppendFormat("insDoc(treeRoot,gLnk(\"mainbody\",\"{0}\",\"\",\"{1}\"))\n", Common.ReplaceJs(item.ClassName), id);
                    }
                    else
                    {
                        strbul.AppendFormat("N{0}=insFld(treeRoot,gFld(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", item.ID, Common.ReplaceJs(item.ClassName), id);
                    }
                }
                else
                {
                    if (item.ClassChildCount == 0)
                    {
                        strbul.AppendFormat("insDoc(N{0},gLnk(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", item.ClassParentId, Common.ReplaceJs(item.ClassName), id);
                    }
                    else
                    {
                        strbul.AppendFormat("N{0}=insFld(N{1},gFld(\"mainbody\",\"{2}\",\"\",\"{3}\"))\n", item.ID, item.ClassParentId, Common.ReplaceJs(item.ClassName), id);
                    }
                }
            }
            // Called only after every node has been added.
            strbul.Append("\tinitializeDocument();\n");
            strbul.Append("</script>\n");
            ShowScript.Text = strbul.ToString();
        }
    }
}
