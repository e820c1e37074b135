/*
 * English download-category menu. On first load it reads every download category and writes a
 * script into the ShowScript literal. Once the document is ready, that script builds a collapsed
 * jQuery treeview. Each category becomes a link to EnDownIndex.aspx with its ID; top-level entries
 * attach to downclasstree, and others attach to their parent's list.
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
namespace CALDARIO.en.Module
{
    public class DownClass : System.Web.UI.UserControl
    {
        protected Literal ShowScript;
        private int DownClassId = (int)Common.sink("DownClassId", DataLayer.MethodType.QueryString, 10, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Int32);
        private DataLayer.Content.EnDownClass dc;
        protected void Page_Load(object sender, EventArgs e)
        {
            dc = new DataLayer.Content.EnDownClass();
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
            int num = 0;
            String url = "";
            QueryParam qp = new QueryParam();
            // An entry is appended to #dcnode{parent}, which exists only if the parent's line ran
            // earlier; sorting by EnClassLeaf ascending puts every EnClassLeaf 1 entry first, with
            // EnClassOrder ordering entries within each value.
            qp.Orderfld = "EnClassLeaf,EnClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            List<EnDownClassEntity> list = dc.GetEnDownClassList(qp, ref num);
            StringBuilder ss = new StringBuilder();
            ss.Append("<script language='JavaScript'>\n");

            #region 树形显示
            // The tree is set up collapsed before any branch is added; downbranches holds the most
            // recently appended item.
            ss.Append(@"$(document).ready(function(){
$(""#downclasstree"").treeview({collapsed: true});
var downbranches="""";
");
           
            foreach (EnDownClassEntity d in list)
            {
                url = string.Format("EnDownIndex.aspx?DownClassId={0}", d.ID);
                // EnClassLeaf 1 marks a top-level entry, which is appended directly to
                // downclasstree.
                if (d.EnClassLeaf == 1)
                {
                    // Without children the item is a plain link; with children it also gets an
                    // empty ul with id dcnode{ID} for its children to attach to.
                    if (d.EnClassChildCount == 0)
                    {
                        // Names pass through Common.ReplaceJs because they are placed inside a
                        // JavaScript string literal.
                        ss.AppendFormat("downbranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#{2}\");\n", url, Common.ReplaceJs(d.EnClassName), "downclasstree");
                        // Each new branch is registered with the treeview right after it is
                        // appended.
                        ss.Append("$(\"#downclasstree\").treeview({add: downbranches});\n");
                    }
                    else
                    {
                        ss.AppendFormat("downbranches = $(\"<li><a href='{0}'>{1}</a><ul id='dcnode{2}'></ul></li>\").appendTo(\"#{3}\");\n", url, Common.ReplaceJs(d.EnClassName), d.ID, "downclasstree");
                        ss.Append("$(\"#downclasstree\").treeview({add: downbranches});\n");
                    }
                }
                else
                {

                    // Deeper entries go into their parent's list, so ID 8 with parent 3 is
                    // appended to #dcnode3.
                    if (d.EnClassChildCount == 0)
                    {
                        ss.AppendFormat("downbranches = $(\"<li><a href='{0}'>{1}</a></li>\").appendTo(\"#dcnode{2}\");", url, Common.ReplaceJs(d.EnClassName), d.EnClassParentId);
                        ss.Append("$(\"#downclasstree\").treeview({add: downbranches});\n");
                    }
                    else
                    {
                        ss.AppendFormat("downbranches = $(\"<li><a href='{0}'>{1}</a><ul id='dcnode{2}'></ul></li>\").appendTo(\"#dcnode{3}\");\n", url, Common.ReplaceJs(d.EnClassName), d.ID, d.EnClassParentId);
                        ss.Append("$(\"#downclasstree\").treeview({add: downbranches});\n");
                    }
                }
            }
            // Closes the document-ready handler opened above.
            ss.Append("});");
            #endregion
            ss.Append("</script>\n");
            ShowScript.Text = ss.ToString();
            
        }
    }
}
