/*
 * Shows one user's role in a drop-down and either saves a new role or deletes the user, depending
 * on the CMD and UserId query values. Both values are read from the query string when the page
 * object is built, so every handler sees the same pair. On the first request OnStart loads the
 * user, fills and preselects the role list, then adds header buttons or deletes according to CMD.
 * Button1_Click handles the postback that saves the role, and each finished operation leads back
 * to FontUserList.aspx through a message box.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;

namespace CALDARIO.Admin.SysSetting.FontUser
{
    public class FontUserManger : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected DropDownList druserroles;
        protected HtmlTableRow PostButton;
        protected Button Button1;
        /// <summary>
        /// Field initializers run before Page_Load, so these values stay fixed for the whole
        /// request.
        /// </summary>
        int UserId = (int)Common.sink("UserId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.String);
        users us;
        UserRoles urs;
        protected void Page_Load(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0027", PopedomType.Browse);
            us = new users();
            urs = new UserRoles();
            if (!IsPostBack)
            {
                OnStart();
            }
        }
        private void OnStart()
        {
            UsersEntity user = us.GetUsersEntity(UserId);
            OnStartData(user);
            // "List" hides the save row and offers an Edit button, and "Edit" keeps the save row
            // and offers Delete. "Delete" removes the user only when DeletePosted returns true.
            // Any other CMD value just shows the filled form.
            switch (CMD)
            {
                case "List":
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    if (DeletePosted()) DelData(UserId);
                    break;


            }
        }
        /// <summary>
        /// 修改按钮
        /// </summary>
        private void AddEditButton()
        {
            HeadMenuButtonItem bt = new HeadMenuButtonItem();
            bt.ButtonPopedom = PopedomType.Edit;
            bt.ButtonName = "用户";
            bt.ButtonUrl = string.Format("?CMD=Edit&UserId={0}", UserId);
            HeadMenuWebControls1.ButtonList.Add(bt);
        }
        /// <summary>
        /// 删除按钮
        /// </summary>
        private void AddDeleteButton()
        {
            HeadMenuButtonItem bt = new HeadMenuButtonItem();
            bt.ButtonPopedom = PopedomType.Delete;
            bt.ButtonName = "用户";
            // With the JavaScript URL type the button runs this script call, which receives the
            // Delete URL, instead of linking to it directly.
            bt.ButtonUrlType = UrlType.JavaScript;
            bt.ButtonUrl = string.Format("DelData('?CMD=Delete&UserId={0}')", UserId);
            HeadMenuWebControls1.ButtonList.Add(bt);

        }
        private void OnStartData(UsersEntity user)
        {

            QueryParam qp = new QueryParam();
            int rescount = 0;
            // An empty QueryParam asks for the role list with no filter. The user's RoleId is then
            // selected by matching it against the bound ID values.
            List<RolesEntity> result = urs.GetRolesList(qp, ref rescount);
            this.druserroles.DataTextField = "RoleName";
            this.druserroles.DataValueField = "ID";
            this.druserroles.DataSource = result;
            this.druserroles.DataBind();
            this.druserroles.SelectedValue = user.RoleId.ToString();
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0027", PopedomType.Edit);
            // Starts from the stored record, so RoleId is the only field changed on the entity
            // sent for update.
            UsersEntity user = us.GetUsersEntity(UserId);
            // Reads the chosen role straight from the posted form under the drop-down's UniqueID.
            // int.Parse throws if that value is empty or not a number.
            string roleid = (string)Common.sink(druserroles.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
            user.RoleId = int.Parse(roleid);
            user.DataTable_Action_ = DataTable_Action.Update;
            us.RUD_UsersEntity(user);
            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", DataLayer.Components.Icon_Type.Success, DataLayer.Common.GetHomeBaseUrl("FontUserList.aspx"));
        }

        private void DelData(int id)
        {
            CheckCurrentRole("LJ0027", PopedomType.Delete);
            int result = 0;
            UsersEntity user = new UsersEntity();
            user.ID = id;
            user.DataTable_Action_ = DataTable_Action.Delete;
            result = us.RUD_UsersEntity(user);
            // The success message and redirect appear only when the delete reports a result above
            // zero; otherwise the page renders normally.
            if (result > 0)
            {
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", DataLayer.Components.Icon_Type.Success, DataLayer.Common.GetHomeBaseUrl("FontUserList.aspx"));
            }
        }
    }
}
