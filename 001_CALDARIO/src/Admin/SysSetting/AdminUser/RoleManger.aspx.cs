/*
 * Shows, creates, edits or deletes one administrator role, with the mode taken from the CMD query
 * value and the record from RoleId. Page_Load checks the LJ0025 edit right on every request and
 * creates the roles object before any button handler runs. Only the first load fills the name and
 * description boxes and sets up the header buttons. Button1_Click saves the posted fields as an
 * Insert in New mode or an Update in Edit mode, each behind its own permission check, and every
 * outcome ends in a message box pointing to AdminRoleList.aspx.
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
    public partial class RoleManger : AdminBasePage
    {
        AdminRoles ar;
        /// <summary>
        /// These are field initializers, so RoleId and CMD are read again from the query string on
        /// each request, and a missing RoleId is allowed by the NoRequired flag.
        /// </summary>
        int RoleId = Convert.ToInt32(Common.sink("RoleId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32));
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);

        protected void Page_Load(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0025", PopedomType.Edit);
            ar = new AdminRoles();
            if (!IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {

            AdminRolesEntity are = ar.GetAdminRolesEntity(RoleId);
            OnStartData(are);
            switch (CMD)
            {
                // List mode hides the submit row and offers a header link to the same role in Edit
                // mode, while New adds no buttons.
                case "List":
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "New":

                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    // Deletion only runs when DeletePosted() returns true.
                    if (DeletePosted()) DelData(RoleId);
                    break;
            }

        }

        private void AddEditButton()
        {
            DataLayer.WebControls.HeadMenuButtonItem hb = new DataLayer.WebControls.HeadMenuButtonItem();
            hb.ButtonPopedom = PopedomType.Edit;
            hb.ButtonName = "角色";
            hb.ButtonUrl = string.Format("?CMD=Edit&RoleId={0}", RoleId);
            HeadMenuWebControls1.ButtonList.Add(hb);
        }

        private void AddDeleteButton()
        {
            DataLayer.WebControls.HeadMenuButtonItem hb = new DataLayer.WebControls.HeadMenuButtonItem();
            hb.ButtonPopedom = PopedomType.Delete;
            hb.ButtonName = "角色";
            hb.ButtonUrlType = UrlType.JavaScript;
            hb.ButtonUrl = string.Format("DelData('?CMD=Delete&RoleId={0}')", RoleId);
            HeadMenuWebControls1.ButtonList.Add(hb);

            DataLayer.WebControls.HeadMenuButtonItem hb2 = new DataLayer.WebControls.HeadMenuButtonItem();
            hb2.ButtonPopedom = PopedomType.Edit;
            hb2.ButtonIcon = "back.gif";
            hb2.ButtonName = "返回";
            hb2.ButtonUrl = string.Format("?CMD=List&RoleId={0}", RoleId);
            HeadMenuWebControls1.ButtonList.Add(hb2);
        }

        private void OnStartData(AdminRolesEntity are)
        {
            RoleName_Input.Text = are.RoleName;
            RoleDiscp_Input.Text = are.RoleDiscp;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            AdminRolesEntity are = ar.GetAdminRolesEntity(RoleId);
            // The name is required and limited to 20 characters, and the description is optional
            // and limited to 200; both come from the posted form by UniqueID.
            are.RoleName = (string)Common.sink(RoleName_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.String);
            are.RoleDiscp = (string)Common.sink(RoleDiscp_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            // New checks the Add right and Edit checks the Edit right before saving, and any other
            // CMD value only reports an invalid command.
            if (CMD == "New")
            {
                CheckCurrentRole("LJ0025", PopedomType.Add);
                are.DataTable_Action_ = DataTable_Action.Insert;
                ar.RUD_AdminRolesEnity(are);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Success, Common.GetHomeBaseUrl("AdminRoleList.aspx"));
            }
            else if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0025", PopedomType.Edit);
                are.DataTable_Action_ = DataTable_Action.Update;
                ar.RUD_AdminRolesEnity(are);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("AdminRoleList.aspx"));
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("AdminRoleList.aspx"));
            }
        }

        /// <summary>
        /// Deletes through a new entity that carries only RoleId and the Delete action. A success
        /// message appears only when the result is above zero; otherwise the method ends without
        /// one.
        /// </summary>
        private void DelData(int id)
        {
            CheckCurrentRole("LJ0025", PopedomType.Delete);
            int iresult = 0;
            AdminRolesEntity are = new AdminRolesEntity();
            are.ID = RoleId;
            are.DataTable_Action_ = DataTable_Action.Delete;
            iresult = ar.RUD_AdminRolesEnity(are);
            if (iresult > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Success, Common.GetHomeBaseUrl("AdminRoleList.aspx"));
            }
        }
    }
}
