/*
 * Edits or deletes the one download category named by DownClassID, which the query string must
 * supply. Page_Load adds the header buttons on every request and, on first load only, fills the
 * form from the stored record. The same first-load path carries out a deletion when CMD is Delete
 * and DeletePosted() agrees. A deletion removes the whole subtree through the recursive DeleteCat,
 * then the category itself, then decrements the parent's child count and renumbers the remaining
 * siblings. Saving writes four text fields back onto the stored record.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.zh.Down
{
    public partial class AdminEditDownClass : AdminBasePage
    {
        int DownClassID = (int)Common.sink("DownClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.String);

        DataLayer.Content.DownClass nc;
        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new DataLayer.Content.DownClass();



            // This runs before the postback check, so the buttons are added on every request.
            BindButton();
   
            if (!Page.IsPostBack)
            {
                OnStart();
            }
        }

        /// <summary>
        /// 绑定分类
        /// </summary>
        void OnStart()
        {
            DownClassEntity ne = nc.GetDownClassEntity(DownClassID);

            ClassName_Input.Text = ne.ClassName;

            // A ClassParentId of 0 marks a top-level category, so the list name is shown instead
            // of looking up a parent.
            if (ne.ClassParentId == 0)
                ClassParentName.Text = "下载分类列表";
            else
                ClassParentName.Text = nc.GetDownClassTitle(ne.ClassParentId);


            ClassKey_Input.Text = ne.ClassKey;
            ClassTpath_Input.Text = ne.ClassTpath;
            ClassDescp_Input.Text = ne.ClassDescp;


            // Builds the breadcrumb from the root list link plus the title path that ends at this
            // category.
            CatListTitle.Text = string.Format("<a href='AdminDownClass.aspx'>下载分类列表</a>{0}", nc.GetDownClassTitlePath(DownClassID, "AdminEditDownClass.aspx?DownClassID"));

            // A deletion only happens on a non-postback request, reached through the URL that the
            // delete header button builds.
            if (CMD == "Delete" && DeletePosted())
            {
                // Descendants are removed first, then the category's own row.
                DeleteCat(DownClassID);

                ne.DataTable_Action_ = DataTable_Action.Delete;

                nc.RUD_DownClassEntity(ne);

                if (ne.ClassParentId != 0)
                {
                    // The parent's child count is decremented in the database through an SQL
                    // fragment, not on a loaded entity.
                    nc.UpdateDownClass("ClassChildCount=ClassChildCount-1", string.Format("ID = {0}", ne.ClassParentId));

                    int count = 0;
                    QueryParam q = new QueryParam();
                    // The deleted row is already gone, so renumbering the siblings in ClassLeaf
                    // then ClassOrder order closes the gap: orders 1, 3 and 4 become 1, 2 and 3.
                    q.Where = string.Format("Where ClassParentId={0}", ne.ClassParentId);
                    q.Orderfld = "ClassLeaf,ClassOrder";
                    q.OrderType = (int)EnumHelper.OrderType.Asc;
                    List<DownClassEntity> siblings = nc.GetDownClassList(q, ref count);
                    int i = 1;
                    foreach (DownClassEntity sibling in siblings)
                    {
                        nc.UpdateDownClass(string.Format("ClassOrder={0}", i), string.Format("ID = {0}", sibling.ID));
                        i++;
                    }

                }
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除分类({0})成功!", ne.ClassName), Icon_Type.Success, Common.GetHomeBaseUrl("AdminDownClass.aspx"),Common.BuildJs);



            }
        }
        private void BindButton()
        {
            HeadMenuButtonItem hd = new HeadMenuButtonItem();
            hd.ButtonPopedom = PopedomType.Delete;
            // The client-side DelData call points back to this page with CMD=Delete, which
            // triggers the delete path in OnStart.
            hd.ButtonUrl = string.Format("DelData('?CMD=Delete&DownClassID={0}')", DownClassID);
            hd.ButtonUrlType = UrlType.JavaScript;
            HeadMenuWebControls1.ButtonList.Add(hd);
            HeadMenuButtonItem hd_back = new HeadMenuButtonItem();
            hd_back.ButtonIcon = "back.gif";
            hd_back.ButtonName = "返回";
            hd_back.ButtonPopedom = PopedomType.Browse;
            hd_back.ButtonUrl = string.Format("AdminDownClass.aspx?DownClassID={0}", DownClassID);
            HeadMenuWebControls1.ButtonList.Add(hd_back);
        }

        /// <summary>
        /// 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0006", PopedomType.Edit);

            // The record is reloaded so that fields not on the form, such as ClassParentId, keep
            // their stored values.
            DownClassEntity ne = nc.GetDownClassEntity(DownClassID);

            // Form values are read by each control's UniqueID; ClassName is required and limited
            // to 50 characters, and the other three fields are optional with a limit of 500.
            ne.ClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            ne.ClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            ne.ClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            ne.ClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            ne.DataTable_Action_ = DataTable_Action.Update;

            nc.RUD_DownClassEntity(ne);

            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("修改下载分类ID({0})成功!", ne.ID), Icon_Type.Success, Common.GetHomeBaseUrl(string.Format("AdminDownClass.aspx?DownClassID={0}", DownClassID)));
        }



        /// <summary>
        /// Works depth-first through the subtree. Each child row is deleted before its own children
        /// are queried, which works because that query filters on the child's ID. The permission
        /// check repeats on every call, and an empty child list ends the recursion.
        /// </summary>
        private void DeleteCat(int DownClassID)
        {
            this.CheckCurrentRole("LJ0006", PopedomType.Delete);
            int count = 0;
            QueryParam q = new QueryParam();
            q.Where = string.Format("Where ClassParentId={0}", DownClassID);
            List<DownClassEntity> children = nc.GetDownClassList(q,ref count);
            foreach (DownClassEntity child in children)
            {

                child.DataTable_Action_ = DataTable_Action.Delete;
                this.nc.RUD_DownClassEntity(child);

                DeleteCat(child.ID);
            }
        }
    }
}
