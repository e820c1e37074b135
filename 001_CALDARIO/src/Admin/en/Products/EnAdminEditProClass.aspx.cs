/*
 * Edits or deletes an English product class chosen by the ProClassID query value. On first load
 * OnStart fills the form from the stored entity. When CMD is Delete and DeletePosted agrees,
 * OnStart deletes the class: DeleteCat first removes all descendants recursively, then the class
 * itself goes. After that the parent's child count drops by one and the remaining siblings are
 * renumbered. Button1_Click saves the edited name, path, keywords and description, and BindButton
 * adds the delete and back buttons on every request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DataLayer;
using DataLayer.WebControls;
using DataLayer.Components;
using DataLayer.Content;
namespace CALDARIO.Admin.en.Products
{
    public class AdminEditProClass : AdminBasePage
    {
        #region 变量成员
        private EnProClass pc;
        /// <summary>
        /// Read in the field initializer, so it is taken from the query string before Page_Load
        /// runs; marked required.
        /// </summary>
        private int ProClassID = (int)Common.sink("ProClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        /// <summary>
        /// Only the value Delete has any effect, checked in OnStart.
        /// </summary>
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.String);       
        #endregion

        #region 页面数据
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected HtmlTableRow Tr1;
        protected Label CatListTitle;
        protected HtmlTableRow TopTr;
        protected Label ClassParentName;
        protected HtmlTableRow Tr2;
        protected TextBox ClassName_Input;
        protected HtmlTableRow Tr3;
        protected TextBox ClassTpath_Input;
        protected HtmlTableRow Tr4;
        protected TextBox ClassKey_Input;
        protected HtmlTableRow Tr5;
        protected TextBox ClassDescp_Input;
        protected HtmlTableRow SubmitTr;
        protected global::System.Web.UI.WebControls.Button Button1;
        #endregion

        #region 页面加载
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            pc = new EnProClass();
            BindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }

        /// <summary>
        /// 当页面加载完成时调动操作
        /// </summary>
        private void OnStart()
        {
            // The same entity fills the form and, on delete, is the record that gets removed.
            EnProClassEntity ph = pc.GetEnProClassEntity(ProClassID);
            ClassName_Input.Text = ph.EnClassName;
            // Top-level classes have parent ID 0 and show the fixed list title instead of a parent
            // name.
            if (ph.EnClassParentId == 0)
                ClassParentName.Text = "产品分类列表";
            else ClassParentName.Text = pc.GetEnProClassTitle(ph.EnClassParentId);

            ClassKey_Input.Text = ph.EnClassKey;
            ClassTpath_Input.Text = ph.EnClassTpath;
            ClassDescp_Input.Text = ph.EnClassDescp;

            CatListTitle.Text = String.Format("<a href='EnAdminProClass.aspx'>产品分类列表</a>{0}", pc.GetEnProClassTitlePath(ProClassID, "EnAdminEditProClass.aspx?ProClassID"));

            // Deletion happens only on a first load that carries CMD=Delete, as built by the
            // delete button, and only when DeletePosted also returns true.
            if (CMD == "Delete" && DeletePosted())
            {
                // Descendants are removed first; the class's own row goes afterwards, using the
                // entity already loaded.
                DeleteCat(ProClassID);
                
                ph.DataTable_Action_ = DataTable_Action.Delete;
                pc.RUD_EnProClassEntity(ph);
                // Only a class with a parent has a parent child count and a sibling order to
                // maintain.
                if (ph.EnClassParentId != 0)
                {
                    pc.UpdateEnProClass("EnClassChildCount=EnClassChildCount-1", String.Format("ID = {0}", ph.EnClassParentId));

                    int rc = 0;
                    QueryParam qp = new QueryParam();
                    qp.Where = String.Format("Where EnClassParentId={0}", ph.EnClassParentId);
                    qp.Orderfld = "EnClassLeaf,EnClassOrder";
                    qp.OrderType = (int)EnumHelper.OrderType.Asc;

                    // Remaining siblings are reloaded in level-then-order sequence and renumbered
                    // from 1, closing the gap: orders 1, 2, 4 left after deleting order 3 become
                    // 1, 2, 3.
                    List<EnProClassEntity> pList = pc.GetEnProClassList(qp, ref rc);
                    int order = 1;
                    foreach (EnProClassEntity pl in pList)
                    {
                        pc.UpdateEnProClass(String.Format("EnClassOrder={0}", order), String.Format("ID={0}", pl.ID));
                        order++;
                    }
                }

                EventMessage.MessageBox((int)MessageType.Success, "操作成功", String.Format("删除分类({0})成功!", ph.EnClassName), Icon_Type.None, Common.GetHomeBaseUrl("EnAdminProClass.aspx"), Common.BuildJs);
            }
        }

        /// <summary>
        /// 绑定时间
        /// </summary>
        private void BindButton()
        {
            HeadMenuButtonItem del = new HeadMenuButtonItem();
            del.ButtonPopedom = PopedomType.Delete;
            // The URL is a JavaScript call, so the button runs DelData with a link back to this
            // page carrying CMD=Delete and the class ID.
            del.ButtonUrl = string.Format("DelData('?CMD=Delete&ProClassID={0}')", ProClassID);
            del.ButtonUrlType = UrlType.JavaScript;
            HeadMenuWebControls1.ButtonList.Add(del);

            HeadMenuButtonItem back = new HeadMenuButtonItem();
            back.ButtonIcon = "back.gif";
            back.ButtonName = "返回";
            back.ButtonPopedom = PopedomType.Browse;
            back.ButtonUrl = String.Format("EnAdminProClass.aspx?ProClassID={0}", ProClassID);
            HeadMenuWebControls1.ButtonList.Add(back);
        }
        #endregion

        /// <summary>
        /// 修改产品分类信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0012", PopedomType.Edit);

            // Reloads the stored entity so fields not on the form keep their values in the update.
            EnProClassEntity ph = pc.GetEnProClassEntity(ProClassID);          
            ph.EnClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required,DataType.String);
            ph.EnClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            ph.EnClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            ph.EnClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            ph.DataTable_Action_ = DataTable_Action.Update;
            pc.RUD_EnProClassEntity(ph);

            EventMessage.MessageBox((int)MessageType.Success, "操作成功", String.Format("修改产品分类ID({0})成功!", ph.ID), Icon_Type.None, Common.GetHomeBaseUrl(String.Format("EnAdminProClass.aspx?ProClassID={0}", ProClassID)));
        }

        /// <summary>
        /// 删除分类
        /// </summary>
        /// <param name="ProClassID"></param>
        private void DeleteCat(int ProClassID)
        {
            // This is the first statement of DeleteCat, which OnStart calls before deleting
            // anything itself, and it repeats on every recursive call.
            this.CheckCurrentRole("LJ0012", PopedomType.Delete);

            int rc = 0;
            QueryParam qp = new QueryParam();
            qp.Where = String.Format("Where EnClassParentId={0}", ProClassID);
            // Loads direct children only, with no ordering or paging set.
            List<EnProClassEntity> children = pc.GetEnProClassList(qp, ref rc);
            foreach (EnProClassEntity child in children)
            {
                child.DataTable_Action_ = DataTable_Action.Delete;
                pc.RUD_EnProClassEntity(child);
                // Depth-first: each child's row is deleted, then the recursive call handles that
                // child's own children, so a tree of any depth is gone before the top call
                // returns.
                DeleteCat(child.ID);
            }
        }
    }
}
