/*
 * Writes a client script that builds the English product class tree and places it in the
 * ShowScript literal. Classes come sorted by EnClassLeaf and then EnClassOrder, so depth-1 classes
 * are emitted before deeper ones and parent variables are assigned before the child lines that use
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
namespace CALDARIO.Admin.en.Products
{
    public partial class EnProTree : System.Web.UI.Page
    {
        EnProClass Enproclass;
        protected void Page_Load(object sender, EventArgs e)
        {
            Enproclass = new EnProClass();
            OutJs();
        }


        private void OutJs()
        {
            int iresult = 0;
            string pid = "";
            int i = 0;
            QueryParam qp = new QueryParam();
            qp.Orderfld = "EnClassLeaf,EnClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            List<EnProClassEntity> list = Enproclass.GetEnProClassList(qp, ref iresult);
            StringBuilder sbscript = new StringBuilder();
            sbscript.Append("<script language='JavaScript'>\n");
            sbscript.Append("Fold_id='';\n");
            sbscript.Append("treeRoot = gFld(\"mainbody\", \"产品分类列表\", \"0\",\"0\")\n");
            foreach (EnProClassEntity en in list)
            {
                i++;
                pid = en.ID.ToString();
                // Depth-1 classes attach to treeRoot and deeper classes attach to N plus their
                // parent ID, while a class with children becomes a folder stored in N plus its own
                // ID. For example, ID 12 at depth 1 with children gives N12=insFld(treeRoot,...),
                // and its childless child 15 gives insDoc(N12,...).
                if (en.EnClassLeaf == 1)
                    if (en.EnClassChildCount == 0)
                        sbscript.AppendFormat("insDoc(treeRoot,gLnk(\"mainbody\",\"{0}\",\"\",\"{1}\"))\n", Common.ReplaceJs(en.EnClassName), pid);
                    else
                        sbscript.AppendFormat("N{0}=insFld(treeRoot,gFld(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", en.ID, Common.ReplaceJs(en.EnClassName), pid);
                else
                    if (en.EnClassChildCount == 0)
                        sbscript.AppendFormat("insDoc(N{0},gLnk(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", en.EnClassParentId, Common.ReplaceJs(en.EnClassName), pid);
                    else
                        sbscript.AppendFormat("N{0}=insFld(N{1},gFld(\"mainbody\",\"{2}\",\"\",\"{3}\"))\n", en.ID, en.EnClassParentId, Common.ReplaceJs(en.EnClassName), pid);

            }
            // initializeDocument is appended only after every node line has been written.
            sbscript.Append("\tinitializeDocument();\n");
            sbscript.Append("</script>\n");
            ShowScript.Text = sbscript.ToString();
        }
    }
}
