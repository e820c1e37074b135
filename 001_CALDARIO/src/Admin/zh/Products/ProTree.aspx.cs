/*-----产品分类树---CALDARIO----------*/

using System;
using System.Text;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Admin.zh.Products
{
    public class ProTree : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Literal ShowScript;

        protected void Page_Load(object sender, EventArgs e)
        {
            // proclass must be created before OutJs queries it.
            proclass = new ProClass();
            OutJs();
        }

        private ProClass proclass;

        /*----获取树列表----*/
        private void OutJs()
        {

            /*----初始化----*/
            int DataCount = 0; //返回总记录


            string id = "";
            QueryParam QP = new QueryParam();
            // Sorting by ClassLeaf first emits all ClassLeaf 1 rows, which attach to treeRoot,
            // before any row that refers to an N variable.
            QP.Orderfld = "ClassLeaf,ClassOrder";
            QP.OrderType = (int)EnumHelper.OrderType.Asc;


            //进行查询
            List<ProClassEntity> ProclassList = proclass.GetProClassList(QP, ref DataCount);

            StringBuilder sb = new StringBuilder();

            sb.Append("<script language='JavaScript'>\n");
            sb.Append("Fold_id='';\n");
            // The root folder is named treeRoot, and top-level nodes are inserted into it.
            sb.Append("treeRoot = gFld(\"mainbody\", \"产品分类列表\", \"0\",\"0\")\n");
            foreach (ProClassEntity pc in ProclassList)
            {
                id = pc.ID.ToString();
                // A category with ClassChildCount 0 becomes a document link, and any other becomes
                // a folder stored in N{ID}. For example, folder 7 yields "N7=insFld(treeRoot,...)"
                // and a childless child 9 of it yields "insDoc(N7,gLnk(...,"9"))". Names pass
                // through Common.ReplaceJs before going inside the double-quoted strings.
                if (pc.ClassLeaf == 1)
                {
                    if (pc.ClassChildCount == 0)
                        sb.AppendFormat("insDoc(treeRoot,gLnk(\"mainbody\",\"{0}\",\"\",\"{1}\"))\n", Common.ReplaceJs(pc.ClassName), id);
                    else
                        sb.AppendFormat("N{0}=insFld(treeRoot,gFld(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", pc.ID, Common.ReplaceJs(pc.ClassName), id);
                }
                else
                {
                    if (pc.ClassChildCount == 0)
                        sb.AppendFormat("insDoc(N{0},gLnk(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", pc.ClassParentId, Common.ReplaceJs(pc.ClassName), id);
                    else
                        sb.AppendFormat("N{0}=insFld(N{1},gFld(\"mainbody\",\"{2}\",\"\",\"{3}\"))\n", pc.ID, pc.ClassParentId, Common.ReplaceJs(pc.ClassName), id);
                }
            }

            // initializeDocument is appended after every node has been inserted.
            sb.Append("\tinitializeDocument();\n");
            sb.Append("</script>\n");

            ShowScript.Text = sb.ToString();

        }




    }
}
