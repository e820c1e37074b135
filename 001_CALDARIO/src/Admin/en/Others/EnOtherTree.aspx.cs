/*
 * Builds a client-side folder tree of English information categories and writes it as a script
 * block into ShowScript on every request. OutJs loads the categories ordered by EnClassLeaf then
 * EnClassOrder and creates a root folder. It then emits one JavaScript statement per category.
 * Categories with EnClassLeaf 1 attach to treeRoot; the rest attach to a variable named N plus
 * their parent ID. A category that has children declares its own N variable so its children can
 * reference it. initializeDocument is called last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;

namespace CALDARIO.Admin.en.Others
{
    /// <summary>
    /// 静态分页类列表
    /// </summary>
    public class EnOtherTree :System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Literal ShowScript;
       private DataLayer.Content.EnOtherClass enoc;
        protected void Page_Load(object sender, EventArgs e)
        {
            enoc = new DataLayer.Content.EnOtherClass();
            OutJs();
        }
        /// <summary>
        /// 输出javascript
        /// </summary>
        private void OutJs()
        {
            int totalCount = 0;
            string id;
            DataLayer.Components.QueryParam p = new DataLayer.Components.QueryParam();
            // The order decides which statements come first. A child's statement refers to its
            // parent's N variable, which the parent's statement must already have defined.
            p.Orderfld = "EnClassLeaf,EnClassOrder";
            p.OrderType = (int)EnumHelper.OrderType.Asc;
            List<DataLayer.Components.EnOtherClassEntity> list = enoc.GetEnOtherClassList(p,ref totalCount);
            StringBuilder sb = new StringBuilder();
            sb.Append("<script language='JavaScript'>\n");
            sb.Append("Fold_id='';\n");
            // The root folder is created with ID "0" under the name mainbody.
            sb.Append("treeRoot = gFld(\"mainbody\", \"信息分类列表\", \"0\",\"0\")\n");
            foreach (DataLayer.Components.EnOtherClassEntity c in list)
            {
                id = c.ID.ToString();
                // EnClassLeaf equal to 1 places a category directly under treeRoot. Any other
                // value places it under N followed by its EnClassParentId.
                if (c.EnClassLeaf == 1)
                {
                    // A category with no children becomes a link through gLnk. A category with
                    // children becomes a folder through gFld and is stored in N plus its ID; for
                    // example, ID 7 gives N7, which children with EnClassParentId 7 then use.
                    if (c.EnClassChildCount == 0)//无子类
                    {
                        // Names go through Common.ReplaceJs before being placed inside the
                        // double-quoted JavaScript string arguments.
                        sb.AppendFormat("insDoc(treeRoot,gLnk(\"mainbody\",\"{0}\",\"\",\"{1}\"))\n", DataLayer.Common.ReplaceJs(c.EnClassName), id);
                    }
                    else
                    {
                        sb.AppendFormat("N{0}=insFld(treeRoot,gFld(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", c.ID, DataLayer.Common.ReplaceJs(c.EnClassName), id);
                    }

                }
                else
                {
                    if (c.EnClassChildCount == 0)//无子类
                    {
                        sb.AppendFormat("insDoc(N{0},gLnk(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n", c.EnClassParentId, DataLayer.Common.ReplaceJs(c.EnClassName), id);
                    }
                    else
                    {
                        sb.AppendFormat("N{0}=insFld(N{1},gFld(\"mainbody\",\"{2}\",\"\",\"{3}\"))\n", c.ID, c.EnClassParentId, DataLayer.Common.ReplaceJs(c.EnClassName), id);
                    }
                }
            }
            sb.Append("\tinitializeDocument();\n");
            sb.Append("</script>\n");
            ShowScript.Text = sb.ToString();
        }
    }
}
