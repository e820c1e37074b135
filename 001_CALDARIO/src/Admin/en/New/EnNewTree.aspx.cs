/*
 * Rebuilds the news class tree as client script on every request, postbacks included, and puts it
 * into the ShowScript literal. The script makes a root folder with gFld, adds each class through
 * insFld or insDoc, then calls initializeDocument. Rows come sorted by EnClassLeaf and then
 * EnClassOrder. A class is therefore emitted after its parent whenever the parent has a smaller
 * EnClassLeaf, which the script needs because a child refers to its parent's variable.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using System.Text;
namespace CALDARIO.Admin.en.New
{

    public partial class EnNewTree : System.Web.UI.Page
    {
        EnNewClass EnNewclass;
        protected void Page_Load(object sender, EventArgs e)
        {
            EnNewclass = new EnNewClass();
            OutJs();

        }
        private void OutJs()
        {
            int total=0;
            string pid = "";
            int indexnum = 0;
            QueryParam qp = new QueryParam();
            qp.Orderfld = "EnClassLeaf,EnClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;

            List<EnNewClassEntity> list = EnNewclass.GetEnNewClassList(qp, ref total);

            StringBuilder sb = new StringBuilder();
            sb.Append("<script language='JavaScript'>\n");
            sb.Append("Fold_id='';\n");
            sb.Append("treeRoot = gFld(\"mainbody\", \"新闻分类列表\", \"0\",\"0\")\n");
            // A class with EnClassLeaf 1 attaches to treeRoot; any other class attaches to the
            // variable N{EnClassParentId}. A class with no children becomes a link (insDoc with
            // gLnk). A class with children becomes a folder stored in N{ID}, so its children can
            // be inserted into it. Example: class 5 with children emits "N5=insFld(treeRoot,...)",
            // and its childless child 9 emits "insDoc(N5,gLnk(...))".
            foreach (EnNewClassEntity en in list)
            {
                indexnum++;
                pid = en.ID.ToString();
                if (en.EnClassLeaf == 1)
                {
                    if (en.EnClassChildCount == 0)
                    {
                        // Class names go through Common.ReplaceJs before being placed inside the
                        // double-quoted script strings.
                        sb.AppendFormat("insDoc(treeRoot,gLnk(\"mainbody\",\"{0}\",\"\",\"{1}\"))\n", Common.ReplaceJs(en.EnClassName), pid);
                    }
                    else
                    {
                        sb.AppendFormat("N{0}=insFld(treeRoot,gFld(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", en.ID, Common.ReplaceJs(en.EnClassName), pid);
                    }
                }
                else
                {
                    if (en.EnClassChildCount == 0)
                    {
                        sb.AppendFormat("insDoc(N{0},gLnk(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", en.EnClassParentId, Common.ReplaceJs(en.EnClassName), pid);
                    }
                    else
                    {
                        sb.AppendFormat("N{0}=insFld(N{1},gFld(\"mainbody\",\"{2}\",\"\",\"{3}\"))\n", en.ID, en.EnClassParentId, Common.ReplaceJs(en.EnClassName), pid);
                    }
                }
            }
            sb.Append("\tinitializeDocument();\n");
            sb.Append("</script>\n");
            ShowScript.Text = sb.ToString();

        }
    }
}
