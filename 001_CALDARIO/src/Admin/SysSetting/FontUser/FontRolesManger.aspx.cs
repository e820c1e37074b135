/*
 * Edits one user role chosen by the RoleId and CMD query values, through a UserRoles instance
 * created on every load. On first load, OnStart fills the form from the stored role and picks
 * head-menu buttons by CMD. List hides the submit row and links to Edit, Edit adds delete and back
 * buttons, and Delete may remove the role. Button1_Click saves the posted fields as an insert or
 * an update, checking the LJ0026 permission for that action just before the write.
 */
using System;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.SysSetting.FontUser
{
    public partial class FontRolesManger : AdminBasePage
    {
        /// <summary>
        /// Created in Page_Load on every request, postbacks included, because Button1_Click and
        /// DelData read through it and page fields are lost between requests.
        /// </summary>
        UserRoles urs;
        /// <summary>
        /// Field initializers run when the page object is built, before Page_Load. The boxed result
        /// of Common.sink is unboxed straight to int here, and cast to string for CMD, so sink must
        /// return exactly those types.
        /// </summary>
        int RoleId = (int)Common.sink("RoleId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);

        protected void Page_Load(object sender, EventArgs e)
        {
            // Browse is checked on every request; the save and delete paths check Add, Edit or
            // Delete again for the same code.
            CheckCurrentRole("LJ0026", DataLayer.Components.PopedomType.Browse);
            urs = new UserRoles();
            if (!IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {
            // The role is loaded for every CMD, New included, so the form starts from whatever
            // GetRolesEntity returns for the RoleId given, and that value is not required.
            RolesEntity mre = urs.GetRolesEntity(RoleId);
            OnStartData(mre);
            // A CMD outside the four cases leaves the form filled with no buttons added, and
            // Button1_Click answers it with an error box.
            switch (CMD)
            {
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
                    // Delete runs only on a POST with the delete token during the first load (no view
                    // state); the JavaScript DelData wrapper on the button posts it.
                    if (DeletePosted()) DelData(RoleId);
                    break;
            }
        }
        //增加可编辑按妞
        private void AddEditButton()
        {
            HeadMenuButtonItem hmbi1 = new HeadMenuButtonItem();
            hmbi1.ButtonPopedom = PopedomType.Edit;
            hmbi1.ButtonName = "角色";
            // For RoleId 5 the button points to ?CMD=Edit&RoleId=5, which reloads this page in
            // edit mode.
            hmbi1.ButtonUrl = string.Format("?CMD=Edit&RoleId={0}", RoleId);
            HeadMenuWebControls1.ButtonList.Add(hmbi1);
        }
        //增加可删除按妞
        private void AddDeleteButton()
        {
            HeadMenuButtonItem hmbi1 = new HeadMenuButtonItem();
            hmbi1.ButtonPopedom = PopedomType.Delete;
            hmbi1.ButtonName = "角色";
            // The URL is run as script, so for RoleId 5 the button calls
            // DelData('?CMD=Delete&RoleId=5').
            hmbi1.ButtonUrlType = UrlType.JavaScript;
            hmbi1.ButtonUrl = string.Format("DelData('?CMD=Delete&RoleId={0}')", RoleId);
            HeadMenuWebControls1.ButtonList.Add(hmbi1);

            HeadMenuButtonItem hmbi2 = new HeadMenuButtonItem();
            hmbi2.ButtonPopedom = PopedomType.Browse;
            hmbi2.ButtonIcon = "back.gif";
            hmbi2.ButtonName = "返回";
            hmbi2.ButtonUrl = string.Format("?CMD=List&RoleId={0}", RoleId);
            HeadMenuWebControls1.ButtonList.Add(hmbi2);
        }

        private void OnStartData(RolesEntity are)
        {
            RoleName_Input.Text = are.RoleName;
            RoleDiscp_Input.Text = are.Description;
            // Only an IsDef of exactly 1 ticks the box; any other stored value leaves it unticked.
            isdef.Checked = are.IsDef == 1;
        }

        //数据写入  创建新角色，编辑角色
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The stored role is reloaded and then overwritten, so fields this form does not post
            // are carried over from the loaded entity.
            RolesEntity are = urs.GetRolesEntity(RoleId);
            are.RoleName = (string)Common.sink(RoleName_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.String);
            are.Description = (string)Common.sink(RoleDiscp_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            are.IsDef = isdef.Checked ? 1 : 0;
            // One role must stay default: an unticked box is accepted only when IsHaveDef reports
            // that a default role already exists.
            bool hasDefault = isdef.Checked;
            if (!hasDefault)
            {
                hasDefault = urs.IsHaveDef();
                if (!hasDefault)
                {
                    // The message box ends the response, so the save below does not run.
                    EventMessage.MessageBox((int)MessageType.Error, "提示失败", "前台用户角色务必有一个是默认的", Icon_Type.Error, Common.GetHomeBaseUrl("FontRoleList.aspx"));
                }
            }
            if (CMD == "New")
            {
                CheckCurrentRole("LJ0026", DataLayer.Components.PopedomType.Add);
                are.DataTable_Action_ = DataTable_Action.Insert;
                urs.RUD_RolesEntity(are);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Success, Common.GetHomeBaseUrl("FontRoleList.aspx"));
            }
            else if (CMD == "Edit")
            {

                CheckCurrentRole("LJ0026", DataLayer.Components.PopedomType.Edit);
                are.DataTable_Action_ = DataTable_Action.Update;
                urs.RUD_RolesEntity(are);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("FontRoleList.aspx"));
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("FontRoleList.aspx"));
            }
        }

        //删除数据
        private void DelData(int id)
        {
            CheckCurrentRole("LJ0026", PopedomType.Delete);
            int ret = 0;
            // The role removed is the one named by the RoleId field, and ID is set to it before
            // the Delete action.
            RolesEntity are = urs.GetRolesEntity(RoleId);
            are.ID = RoleId;
            are.DataTable_Action_ = DataTable_Action.Delete;
            ret = urs.RUD_RolesEntity(are);
            // Only a positive count from RUD_RolesEntity shows the success box; otherwise the page
            // renders the loaded form.
            if (ret > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Success, Common.GetHomeBaseUrl("FontRoleList.aspx"));
            }
        }
    }
}
