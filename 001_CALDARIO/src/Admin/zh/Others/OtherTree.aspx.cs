/*
 * Writes a JavaScript block that builds a client-side tree of the other-info categories. It loads
 * all categories ordered by level and then order, so every level-1 node is emitted before any
 * level-2 node refers to it. Top-level categories attach to treeRoot and deeper ones to the
 * variable N followed by their parent's id. Categories with children become folders stored in N
 * plus their own id, and the rest become document links. The script ends with initializeDocument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataLayer;
using CALDARIO.Admin.zh;
using System.Text;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Admin.zh.Others
{
    public class OtherTree : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Literal ShowScript;

        OtherClass oc;
        protected void Page_Load(object sender, EventArgs e)
        {
            oc = new OtherClass();
            OutJs();
        }
        private void OutJs()
        {
            int count = 0;
            string Id = "";
            QueryParam qp = new QueryParam();
            qp.Orderfld = "ClassLeaf,ClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            List<OtherClassEntity> ocdlist = oc.GetOtherClassList(qp, ref count);

            StringBuilder sb = new StringBuilder();
            sb.Append("<script language='JavaScript'>\n");
            sb.Append("Fold_id='';\n");
            sb.Append("treeRoot = gFld(\"mainbody\", \"信息分类列表\", \"0\",\"0\")\n");

            // For example, category 5 at level 1 with children emits "N5=insFld(treeRoot,…)", and
            // category 9 at level 2 under parent 5 with no children emits "insDoc(N5,…)". A parent
            // must have a nonzero ClassChildCount, or its N variable is never defined for its
            // children.
            foreach (OtherClassEntity ocd in ocdlist)
            {
                Id = ocd.ID.ToString();
                if (ocd.ClassLeaf == 1)
                {
                    if (ocd.ClassChildCount == 0)
                    {
                        sb.AppendFormat("insDoc(treeRoot,gLnk(\"mainbody\",\"{0}\",\"\",\"{1}\"))\n", Common.ReplaceJs(ocd.ClassName), Id);
                    }
                    else
                    {
                        sb.AppendFormat("N{0}=insFld(treeRoot,gFld(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", ocd.ID, Common.ReplaceJs(ocd.ClassName), Id);
                    }
                }
                else
                {
                    if (ocd.ClassChildCount == 0)
                    {
                        sb.AppendFormat("insDoc(N{0},gLnk(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", ocd.ClassParentId, Common.ReplaceJs(ocd.ClassName), Id);
                    }
                    else
                    {
                        sb.AppendFormat("N{0}=insFld(N{1},gFld(\"mainbody\",\"{2}\",\"\",\"{3}\"))\n", ocd.ID, ocd.ClassParentId, Common.ReplaceJs(ocd.ClassName), Id);
                    }
                }
            }

            // Runs after every node has been inserted.
            sb.Append("\tinitializeDocument();\n");
            sb.Append("</script>\n");
            this.ShowScript.Text = sb.ToString();
        }
    }
}
