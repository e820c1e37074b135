/*
 * Admin page that edits one product category, chosen by the ProClassID query value, and deletes it
 * along with its whole subtree on request. Page_Load creates the shared ProClass data object first
 * and adds the header buttons on every request. On the first request only, OnStart fills the form.
 * If CMD is Delete and DeletePosted() returns true, OnStart also removes the category and its
 * descendants through recursive DeleteCat, then renumbers the remaining siblings. Button1_Click
 * reloads the entity, overwrites its text fields from the posted form and saves it as an update.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.WebControls;
using DataLayer.Content;
using DataLayer.Components;
namespace CALDARIO.Admin.zh.Products
{
    public class AdminEditProClass : DataLayer.AdminBasePage
    {
        private DataLayer.Content.ProClass pc;
        /// <summary>
        /// Read from the query string as a required Int32 of at most 255 characters; every load,
        /// update and delete on this page targets this ID.
        /// </summary>
        private int ProClassID = (int)Common.sink("ProClassID", DataLayer.MethodType.QueryString, 255, (int)DataLayer.DataRequired.Required, DataLayer.DataType.Int32);
        /// <summary>
        /// Optional command; only the exact string "Delete" leads into the delete branch of
        /// OnStart.
        /// </summary>
        private string CMD = (string)Common.sink("CMD", DataLayer.MethodType.QueryString, 255, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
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
        protected Button Button1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Must exist before BindButton, OnStart or Button1_Click run, since all of them go
            // through pc; it is recreated on every request, postbacks included.
            pc = new DataLayer.Content.ProClass();
            // Called before the postback check so the header buttons are present on postbacks as
            // well as on the first load.
            BindButton();
            // Filling the form only on the first load keeps the user's edits in the text boxes
            // from being overwritten when the form posts back.
            if (!Page.IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        { 
            ProClassEntity pce = pc.GetProClassEntity(ProClassID);
            ClassName_Input.Text = pce.ClassName;
            // A parent ID of 0 marks a top-level category, so the root list title is shown instead
            // of a looked-up parent name.
            if (pce.ClassParentId == 0)
                ClassParentName.Text = "产品分类列表";
            else
                ClassParentName.Text = pc.GetProClassTitle(pce.ClassParentId);
            ClassKey_Input.Text = pce.ClassKey;
            ClassTpath_Input.Text = pce.ClassTpath;
            ClassDescp_Input.Text = pce.ClassDescp;

            // Breadcrumb made of a link to the category list followed by the title path of this
            // category, whose links use the given page and key.
            CatListTitle.Text = String.Format("<a href='AdminProClass.aspx'>产品分类列表</a>{0}", pc.GetProClassTitlePath(ProClassID, "AdminEditProClass.aspx?ProClassID"));
            if (CMD == "Delete" && DeletePosted())
            {
                // Descendants are removed first, and the category itself is deleted right after.
                DeleteCat(ProClassID);
                pce.DataTable_Action_ = DataTable_Action.Delete;
                pc.RUD_ProClassEntity(pce);
                if (pce.ClassParentId != 0)
                {
                    // Keeps the parent's child counter in step with the removed child.
                    pc.UpdateProClass("ClassChildCount=ClassChildCount-1", String.Format("ID = {0}", pce.ClassParentId));
                    int num = 0;
                    QueryParam qp = new QueryParam();
                    qp.Where = String.Format("Where ClassParentId={0}", pce.ClassParentId);
                    qp.Orderfld = "ClassLeaf,ClassOrder";
                    qp.OrderType = (int)EnumHelper.OrderType.Asc;
                    // num first receives the total count from GetProClassList and is then reset to
                    // 1 to serve as the next order number.
                    List<ProClassEntity> cists = pc.GetProClassList(qp, ref num);
                    num = 1;
                    foreach (ProClassEntity cs in cists)
                    {
                        // Siblings are renumbered 1..n in their current ClassLeaf, ClassOrder
                        // order, which closes the gap; orders 1, 2, 4 become 1, 2, 3.
                        pc.UpdateProClass(String.Format("ClassOrder={0}", num), String.Format("ID={0}", cs.ID));
                        num++;
                    }
                }
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除分类({0})成功!", pce.ClassName), Icon_Type.None, Common.GetHomeBaseUrl("AdminProClass.aspx"),Common.BuildJs);
            }
            
        }

        private void BindButton()
        {
            
            HeadMenuButtonItem hmbi4 = new HeadMenuButtonItem();
            hmbi4.ButtonPopedom = PopedomType.Delete;
            hmbi4.ButtonUrl = String.Format("DelData('?CMD=Delete&ProClassID={0}')", ProClassID);
            hmbi4.ButtonUrlType = UrlType.JavaScript;
            HeadMenuWebControls1.ButtonList.Add(hmbi4);

            HeadMenuButtonItem hmbi5 = new HeadMenuButtonItem();
            hmbi5.ButtonIcon = "back.gif";
            hmbi5.ButtonName = "返回";
            hmbi5.ButtonPopedom = PopedomType.Browse;
            hmbi5.ButtonUrl = "AdminProClass.aspx";
            HeadMenuWebControls1.ButtonList.Add(hmbi5);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Edit permission for key LJ0011 is checked before anything is read or written.
            CheckCurrentRole("LJ0011", PopedomType.Edit);
            // The entity is reloaded from the store, so fields that are not on the form keep their
            // stored values.
            ProClassEntity pce = pc.GetProClassEntity(ProClassID);
            // Values are read from the posted form by each text box's UniqueID; the name is
            // required with a limit of 50, the other fields are optional with a limit of 500.
            pce.ClassName = (string)Common.sink(ClassName_Input.UniqueID, DataLayer.MethodType.Form, 50, (int)DataLayer.DataRequired.Required, DataLayer.DataType.String);
            pce.ClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, DataLayer.MethodType.Form, 500, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
            pce.ClassKey = (string)Common.sink(ClassKey_Input.UniqueID, DataLayer.MethodType.Form, 500, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
            pce.ClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, DataLayer.MethodType.Form, 500, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
            pce.DataTable_Action_ = DataTable_Action.Update;
            pc.RUD_ProClassEntity(pce);
            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("修改新闻分类ID({0})成功!", pce.ID), Icon_Type.None, Common.GetHomeBaseUrl(string.Format("AdminProClass.aspx?ProClassID={0}", ProClassID)));
        }

        /// <summary>
        /// Deletes all descendants of the given category depth-first: each direct child is deleted,
        /// then its own children through recursion. The category passed in is not deleted here.
        /// Delete permission is checked on each call.
        /// </summary>
        private void DeleteCat(int ProClassID)
        {
            CheckCurrentRole("LJ0011", PopedomType.Delete);
            int num = 0;
            QueryParam qp = new QueryParam();
            qp.Where = String.Format("Where ClassParentId={0}", ProClassID);
            List<ProClassEntity> cists = pc.GetProClassList(qp, ref num);
            foreach (ProClassEntity cs in cists)
            {
                cs.DataTable_Action_ = DataTable_Action.Delete;
                pc.RUD_ProClassEntity(cs);
            
                DeleteCat(cs.ID);
            }
        }
    }
}
