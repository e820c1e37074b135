/*
 * Shows one administrator account and lets an editor change its password, lock flag or role, or
 * delete it, with the mode taken from the CMD query value. Page_Load checks the LJ0024 edit right
 * on every request and creates the data objects the click handlers use, since button events fire
 * after Page_Load. On first load OnStart fills the form, then adds header buttons or runs a
 * delete, depending on CMD. Each postback handler reloads the record by AdminId, changes one part,
 * saves it as an Update and answers with a message box pointing to AdminUser.aspx.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
namespace CALDARIO.Admin.SysSetting.AdminUser
{
    public partial class AdminUserManger : AdminBasePage
    {
        DataLayer.Content.Admin ad;
        AdminRoles ar;
        /// <summary>
        /// These are field initializers, so AdminId and CMD are read from the query string on each
        /// request, postbacks included, before Page_Load runs.
        /// </summary>
        int AdminId = Convert.ToInt32(Common.sink("AdminId", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32));
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.String);

        protected void Page_Load(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0024", PopedomType.Edit);
            ad = new DataLayer.Content.Admin();
            ar = new AdminRoles();
            if (!IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {

            AdminEntity ae = ad.GetAdminEntity(AdminId);
            OnStartData(ae);
            switch (CMD)
            {
                // List mode is read-only: the three button rows are hidden and a header button
                // links to the same account in Edit mode.
                case "List":
                    PostButton.Visible = false;
                    PostButton1.Visible = false;
                    PostButton2.Visible = false;
                    AddEditButton();
                    break;
                // Edit mode shows the three button rows and adds a delete button plus a back link
                // to List mode.
                case "Edit":
                    PostButton.Visible =true;
                    PostButton1.Visible =true;
                    PostButton2.Visible =true;
                    AddDeleteButton();
                    break;
                case "Delete":
                    // Deletion only proceeds when DeletePosted() returns true; otherwise the page
                    // just shows the loaded data.
                    if (DeletePosted()) DelData(AdminId);
                    break;
            }

        }

        private void AddEditButton()
        {
            DataLayer.WebControls.HeadMenuButtonItem hb = new DataLayer.WebControls.HeadMenuButtonItem();
            hb.ButtonPopedom = PopedomType.Edit;
            hb.ButtonName = "管理员";
            hb.ButtonUrl = string.Format("?CMD=Edit&AdminId={0}",AdminId);
            HeadMenuWebControls1.ButtonList.Add(hb);
        }

        private void AddDeleteButton()
        {
            DataLayer.WebControls.HeadMenuButtonItem hb = new DataLayer.WebControls.HeadMenuButtonItem();
            hb.ButtonPopedom = PopedomType.Delete;
            hb.ButtonName = "管理员";
            hb.ButtonUrlType = UrlType.JavaScript;
            hb.ButtonUrl = string.Format("DelData('?CMD=Delete&AdminId={0}')", AdminId);
            HeadMenuWebControls1.ButtonList.Add(hb);

            DataLayer.WebControls.HeadMenuButtonItem hb2 = new DataLayer.WebControls.HeadMenuButtonItem();
            hb2.ButtonPopedom = PopedomType.Edit;
            hb2.ButtonIcon = "back.gif";
            hb2.ButtonName = "返回";
            hb2.ButtonUrl = string.Format("?CMD=List&AdminId={0}", AdminId);
            HeadMenuWebControls1.ButtonList.Add(hb2);
        }

        private void OnStartData(AdminEntity ae)
        {
            UserName_Input.Text = ae.UserName;
            // IsLock is stored as an int, and only the value 1 ticks the box.
            IsLock.Checked = ae.IsLock == 1;
            int count=0;
            // The dropdown must be bound before SelectedValue is set, so that the stored RoleId
            // can be matched to one of the listed roles.
            List<AdminRolesEntity> list = ar.GetAdminRolesList(new QueryParam(), ref count);
            drRole.DataSource = list;
            drRole.DataTextField = "RoleName";
            drRole.DataValueField = "ID";
            drRole.DataBind();
            drRole.SelectedValue = ae.RoleId.ToString();

        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            AdminEntity ae = ad.GetAdminEntity(AdminId);
            ae.UserName = UserName_Input.Text.Trim();
            // The three password fields are read from the posted form by each control's UniqueID;
            // each is required and limited to 20 characters.
            string PassWord_Old_ = (string)Common.sink(PassWord_Old.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.String);
            string PassWord_New1_ = (string)Common.sink(PassWord_New1.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.String);
            string PassWord_New2_ = (string)Common.sink(PassWord_New2.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.String);
            // Both new entries must be identical, and a mismatch raises an error message that
            // sends the browser back one page.
            if (!PassWord_New1_.Equals(PassWord_New2_))
            {
                EventMessage.MessageBox((int)MessageType.Error, "操作失败", "两次密码不相同", Icon_Type.Error, "history.back();", UrlType.JavaScript);
            }
            if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0024", PopedomType.Edit);
                // The old password is checked against the user name shown on the page before the
                // new one is accepted.
                bool isOk = ad.CheckAdminLogin(ae.UserName, PassWord_Old_);
                if (isOk)
                {
                    // The new password is not stored as typed; it is passed through Common.md5
                    // with 16 as its second argument.
                    ae.PassWord = Common.md5(PassWord_New1_, 16);
                    ae.DataTable_Action_ = DataTable_Action.Update;
                    ad.RUD_AdminEntity(ae);
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改用户成功", Icon_Type.Success, Common.GetHomeBaseUrl("AdminUser.aspx"));
                }
                else
                {
                    EventMessage.MessageBox((int)MessageType.Error, "操作失败", "输入旧的密码不对", Icon_Type.Error, "history.back();", UrlType.JavaScript);
                }

            }

        }

        protected void Button2_Click1(object sender, EventArgs e)
        {
            if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0024", PopedomType.Edit);
                AdminEntity ae = ad.GetAdminEntity(AdminId);
                // The checkbox is read from the posted form as a Bool value and cast to int, and
                // OnStartData reads 1 back as locked.
                ae.IsLock = (int)Common.sink(IsLock.UniqueID, MethodType.Form, 5, (int)DataRequired.NoRequired, DataType.Bool);
                ae.DataTable_Action_ = DataTable_Action.Update;
                ad.RUD_AdminEntity(ae);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改锁定成功", Icon_Type.Success, Common.GetHomeBaseUrl("AdminUser.aspx"));
            }
        }

        protected void Button3_Click1(object sender, EventArgs e)
        {
            if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0024", PopedomType.Edit);
                AdminEntity ae = ad.GetAdminEntity(AdminId);
                string RoleId= Common.sink(drRole.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.String) as string;
                ae.RoleId = Convert.ToInt32(RoleId);
                ae.DataTable_Action_ = DataTable_Action.Update;
                ad.RUD_AdminEntity(ae);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改角色成功", Icon_Type.Success, Common.GetHomeBaseUrl("AdminUser.aspx"));
            }
        }

        /// <summary>
        /// Deletes with a fresh entity that carries only AdminId and the Delete action. A result
        /// above zero counts as success and anything else as failure, and both outcomes lead back
        /// to AdminUser.aspx.
        /// </summary>
        private void DelData(int id)
        {
            CheckCurrentRole("LJ0024", PopedomType.Delete);
            int iresult = 0;
            AdminEntity ae = new AdminEntity();
            ae.ID = AdminId;
            ae.DataTable_Action_ = DataTable_Action.Delete;
            iresult = ad.RUD_AdminEntity(ae);
            if (iresult > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功", Icon_Type.Success, Common.GetHomeBaseUrl("AdminUser.aspx"));
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Error, "操作成功", "删除失败", Icon_Type.Error, Common.GetHomeBaseUrl("AdminUser.aspx"));
            }
        }

    }
}
