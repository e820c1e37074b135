/*
 * Renders the whole download category tree as a script block for a client-side folder tree. OutJs
 * loads every category sorted by ClassLeaf then ClassOrder and writes one call per category. A
 * category with ClassLeaf 1 is attached to treeRoot, and any other category is attached to the
 * variable N followed by its ClassParentId. A category that has children is stored as N followed
 * by its own ID so that later lines can attach to it. Because of this, a parent must be written
 * before its children, which the ClassLeaf sort provides. The finished script is placed in the
 * ShowScript literal.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Content;
using System.Text;
using DataLayer;
using System.Collections.Generic;
using DataLayer.Components;

namespace CALDARIO.Admin.zh.Down
{
    public partial class DownTree : System.Web.UI.Page
    {
        /// <summary>
        /// 分类
        /// </summary>
        DownClass downclass;

        protected void Page_Load(object sender, EventArgs e)
        {
            downclass = new DownClass();
            OutJs();
        }

        /// <summary>
        /// 输出分类信息
        /// </summary>
        private void OutJs()
        {
            int record = 0;
            string id = "";
            QueryParam query = new QueryParam();
            query.Orderfld = "ClassLeaf,ClassOrder";
            query.OrderType = (int)EnumHelper.OrderType.Asc;
            // No Where is set, so every category is loaded in one list.
            List<DownClassEntity> list = downclass.GetDownClassList(query, ref record);
            StringBuilder sbl = new StringBuilder();
            sbl.Append("<script language='JavaScript'>\n");
            sbl.Append("Fold_id='';\n");//这是自动识别打开文件夹ID
            //根结点
            sbl.Append("treeRoot = gFld(\"mainbody\", \"下载分类列表\", \"0\",\"0\")\n");
            foreach (DownClassEntity entity in list)
            {
                id = entity.ID.ToString();
                #region ok
                // ClassLeaf 1 marks a top-level category, attached directly to treeRoot.
                if (entity.ClassLeaf == 1)
                {
                    //没有子级菜单
                    if (entity.ClassChildCount == 0)
                    {
                        // A category without children becomes a link (gLnk, insDoc) and needs no
                        // variable, because nothing attaches to it; the name goes through
                        // Common.ReplaceJs before being placed inside a double-quoted script
                        // string.
                        sbl.AppendFormat("insDoc(treeRoot,gLnk(\"mainbody\",\"{0}\",\"\",\"{1}\"))\n",
                            Common.ReplaceJs(entity.ClassName), id);
                    }
                    else
                    {
                        // For example, ID 12 with children writes N12=insFld(treeRoot,...), and
                        // its children later address it as N12.
                        sbl.AppendFormat("N{0}=insFld(treeRoot,gFld(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n",
                            entity.ID, Common.ReplaceJs(entity.ClassName), id);

                    }
                }
                else
                {
                    //没有子级菜单
                    if (entity.ClassChildCount == 0)
                    {
                        // This line refers to N plus the parent's ID, which must have been
                        // declared by an earlier line.
                        sbl.AppendFormat("insDoc(N{0},gLnk(\"mainbody\",\"{1}\",\"\",\"{2}\"))\n",
                            entity.ClassParentId, Common.ReplaceJs(entity.ClassName), id);
                    }
                    else
                    {
                        sbl.AppendFormat("N{0}=insFld(N{1},gFld(\"mainbody\",\"{2}\",\"\",\"{3}\"))\n",
                            entity.ID, entity.ClassParentId, Common.ReplaceJs(entity.ClassName), id);
                    }
                }
                #endregion
            }

            // Called once, after every node has been inserted.
            sbl.Append("	initializeDocument();\n");
            sbl.Append("</script>\n");
            ShowScript.Text = sbl.ToString();

        }

    }
}
