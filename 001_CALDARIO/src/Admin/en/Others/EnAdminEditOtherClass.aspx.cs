/*
 * Admin page for editing or deleting one EnOtherClass category chosen by EnOtherClassID. On the
 * first request, OnStart fills the form, the parent name and the breadcrumb path. When CMD is
 * Delete and DeletePosted() is true, it removes the category with all its descendants, decrements
 * the parent's child count and renumbers the remaining siblings. Button1_Click writes the edited
 * name, template path, key and description back as an update. BindButton rebuilds the head-menu
 * delete and back buttons on every request, postbacks included.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DataLayer;
using DataLayer.Content;
using DataLayer.WebControls;
using DataLayer.Components;

namespace CALDARIO.Admin.en.Others
{
    public partial class EnAdminEditOtherClass : AdminBasePage
    {
        /// <summary>
        /// Required query value; every load, edit and delete on this page works on this ID.
        /// </summary>
        int EnOtherClassID = (int)Common.sink("EnOtherClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        /// <summary>
        /// Optional; only the value Delete changes what the page does.
        /// </summary>
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.String);

        EnOtherClass oc;

        protected void Page_Load(object sender, EventArgs e)
        {
            oc = new EnOtherClass();
            BindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {
            EnOtherClassEntity entity = oc.GetEnOtherClassEntity(EnOtherClassID);
            ClassName_Input.Text = entity.EnClassName;
            // Parent ID 0 marks a top-level category, which is shown with the list title instead
            // of a looked-up name.
            if (entity.EnClassParentId == 0)
                ClassParentName.Text = "信息分类列表";
            else
                ClassParentName.Text = oc.GetEnOtherClassTitle(entity.EnClassParentId);

            ClassKey_Input.Text = entity.EnClassKey;
            ClassTpath_Input.Text = entity.EnClassTpath;
            ClassDescp_Input.Text = entity.EnClassDescp;

            // The breadcrumb starts with a link to the category list, followed by the path from
            // GetEnOtherClassTitlePath, built with the edit page's ID query name.
            this.CatListTitle.Text = string.Format("<a href='EnAdminOtherClass.aspx'>信息分类列表</a>{0}", oc.GetEnOtherClassTitlePath(EnOtherClassID, "EnAdminEditOtherClass.aspx?EnOtherClassID"));

            if (CMD == "Delete" && DeletePosted())
            {

                // Descendants are removed before the category itself, and the entity loaded above
                // is reused for its own delete.
                DeleteCat(EnOtherClassID);

                entity.DataTable_Action_ = DataTable_Action.Delete;
                oc.RUD_EnOtherClassEntity(entity);

                // Child count and sibling order are maintained only when the deleted category had
                // a parent.
                if (entity.EnClassParentId != 0)
                {
                    //操作上级顶级分类
                    oc.UpdateEnOtherClass("EnClassChildCount=EnClassChildCount-1", string.Format("ID = {0}", entity.EnClassParentId));

                    //删除后,顺便排序
                    int Total = 0;
                    QueryParam qp = new QueryParam();
                    // Siblings are read again after the delete, so the removed row is no longer
                    // among them.
                    qp.Where = string.Format("Where EnClassParentId={0}", entity.EnClassParentId);
                    qp.Orderfld = "EnClassLeaf,EnClassOrder";
                    qp.OrderType = (int)EnumHelper.OrderType.Asc;
                    List<EnOtherClassEntity> ocElist = oc.GetEnOtherClassList(qp, ref Total);
                    // Siblings are renumbered from 1 in their current EnClassLeaf, EnClassOrder
                    // order, closing the gap; for example, orders 1, 3, 4 become 1, 2, 3.
                    int order = 1;
                    foreach (EnOtherClassEntity sibling in ocElist)
                    {
                        oc.UpdateEnOtherClass(string.Format("EnClassOrder={0}", order), string.Format("ID={0}", sibling.ID));
                        order++;
                    }
                }
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除分类({0})成功!", entity.EnClassName), Icon_Type.Error, Common.GetHomeBaseUrl("EnAdminOtherClass.aspx"), Common.BuildJs);
            }
        }

        private void BindButton()
        {
            HeadMenuButtonItem HeadMenu_Del = new HeadMenuButtonItem();
            HeadMenu_Del.ButtonPopedom = PopedomType.Delete;
            // The URL targets this page with CMD=Delete, which OnStart handles, wrapped in a call
            // to a client DelData function.
            HeadMenu_Del.ButtonUrl = string.Format("DelData('?CMD=Delete&EnOtherClassID={0}')", EnOtherClassID);
            HeadMenu_Del.ButtonUrlType = UrlType.JavaScript;
            this.HeadMenuWebControls1.ButtonList.Add(HeadMenu_Del);

            HeadMenuButtonItem HeadMenu_Menu_Back = new HeadMenuButtonItem();
            HeadMenu_Menu_Back.ButtonIcon = "back.gif";
            HeadMenu_Menu_Back.ButtonName = "返回";
            HeadMenu_Menu_Back.ButtonPopedom = PopedomType.Browse;
            HeadMenu_Menu_Back.ButtonUrl = "EnAdminOtherClass.aspx";
            this.HeadMenuWebControls1.ButtonList.Add(HeadMenu_Menu_Back);
        }

        /// <summary>
        /// 修改提交
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0017", PopedomType.Edit);

            // The current record is reloaded so that parent ID, order and other unedited fields
            // are kept in the update.
            EnOtherClassEntity entity = oc.GetEnOtherClassEntity(EnOtherClassID);

            // Name is required with length argument 50; the other three fields are optional with
            // 500.
            entity.EnClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            entity.EnClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            entity.EnClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            entity.EnClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            entity.DataTable_Action_ = DataTable_Action.Update;

            oc.RUD_EnOtherClassEntity(entity);

            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("修改信息分类ID({0})成功!", entity.ID), Icon_Type.Error, Common.GetHomeBaseUrl("EnAdminOtherClass.aspx"));
        }

        private void DeleteCat(int EnOtherClassID)
        {
            // This runs at each level of the recursion, so the delete right is checked once per
            // category visited.
            CheckCurrentRole("LJ0017", PopedomType.Delete);

            int Total = 0;
            QueryParam qp = new QueryParam();
            // No order is set, so children are visited in whatever order GetEnOtherClassList
            // returns them.
            qp.Where = string.Format("Where EnClassParentId={0}", EnOtherClassID);
            List<EnOtherClassEntity> ocElist = oc.GetEnOtherClassList(qp, ref Total);
            foreach (EnOtherClassEntity child in ocElist)
            {
                child.DataTable_Action_ = DataTable_Action.Delete;
                oc.RUD_EnOtherClassEntity(child);

                // The walk is depth-first: each child row is deleted, then its own children. A
                // category with no children returns an empty list, which ends that branch.
                DeleteCat(child.ID);
            }
        }
    }
}
