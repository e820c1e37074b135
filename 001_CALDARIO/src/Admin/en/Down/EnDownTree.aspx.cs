/*
 * Writes a client script that builds the English download-category tree with gFld, insFld, gLnk
 * and insDoc, then calls initializeDocument. OutJs loads the categories ordered by EnClassLeaf and
 * then EnClassOrder, ascending, and emits one statement per category. Level-1 categories hang off
 * treeRoot; deeper ones hang off the variable N plus their parent's ID. Categories that have
 * children are stored in their own N variable so their children can attach to them. The sort order
 * matters because a child's statement refers to a parent variable that must already be defined
 * earlier in the script.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Admin.en.Down
{
    public class EnDownTree : System.Web.UI.Page
    {


        DataLayer.Content.EnDownClass EnDownclass;

        protected HtmlForm form1;
        protected Literal ShowScript;


        protected void Page_Load(object sender, EventArgs e)
        {






            EnDownclass = new DataLayer.Content.EnDownClass();


            OutJs();



        }

        /// <summary>
        /// 输出JS地图
        /// </summary>
        private void OutJs()
        {
            int count = 0;
            string id = "";

            QueryParam qp = new QueryParam();
            qp.Orderfld = "EnClassLeaf,EnClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;


            List<EnDownClassEntity> list = EnDownclass.GetEnDownClassList(qp, ref count);

            StringBuilder str = new StringBuilder();
            str.Append("<script language='JavaScript'>\n");
            str.Append("Fold_id='';\n");
            str.Append("treeRoot = gFld(\"mainbody\", \"下载分类列表\", \"0\",\"0\")\n");

            foreach (EnDownClassEntity entity in list)
            {


                id = entity.ID.ToString();

                // EnClassLeaf is the depth, where 1 means top level, and EnClassChildCount decides
                // between a leaf link and a folder. For example, category 5 at depth 2 under
                // parent 3, with children, gives N5=insFld(N3,gFld(...)).
                if (entity.EnClassLeaf == 1)
                {
                    if (entity.EnClassChildCount == 0)
                    {


                        // Names go through Common.ReplaceJs before they are placed inside the
                        // double-quoted script strings.
                        str.AppendFormat("insDoc(treeRoot,gLnk(\"mainbody\",\"{0}\",\"\",\"{1}\"))\n", Common.ReplaceJs(entity.EnClassName), id);
                    }
                    else
                    {
                        str.AppendFormat("N{0}=insFld(treeRoot,gFld(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", entity.ID, Common.ReplaceJs(entity.EnClassName), id);
                    }
                }
                else
                {
                    if (entity.EnClassChildCount == 0)
                    {

                        str.AppendFormat("insDoc(N{0},gLnk(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", entity.EnClassParentId, Common.ReplaceJs(entity.EnClassName), id);

                    }
                    else
                    {
                        str.AppendFormat("N{0}=insFld(N{1},gFld(\"mainbody\",\"{2}\",\"\",\"{3}\"))\n", entity.ID, entity.EnClassParentId, Common.ReplaceJs(entity.EnClassName), id);
                    }
                }







            }

            str.Append("\tinitializeDocument();\n");
            str.Append("</script>\n");


            // The whole script block is written into the ShowScript literal and rendered with the
            // page.
            this.ShowScript.Text = str.ToString();


        }
    }
}
