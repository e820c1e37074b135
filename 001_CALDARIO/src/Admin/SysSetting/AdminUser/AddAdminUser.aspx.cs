/*
 * Adds an admin account. On a first load it fills the role dropdown from AdminRoles and preselects
 * the role of the admin named by the AdminId query value. Button2_Click checks the add right,
 * reads the form fields through Common.sink and compares the two passwords. It then checks the
 * user name, hashes the password and inserts the entity through RUD_AdminEntity. Finally it shows
 * a success box that leads back to AdminUser.aspx.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer;

namespace CALDARIO.Admin.SysSetting.AdminUser
{
    public partial class AddAdminUser : DataLayer.AdminBasePage
    {
        /// <summary>
        /// Both helpers are created anew in Page_Load on every request. ASP.NET runs Load before
        /// postback events, so Button2_Click finds them set.
        /// </summary>
        DataLayer.Content.Admin ad = null;
        AdminRoles ar = null;

        /// <summary>
        /// This field initializer runs when the page object is built, before Page_Load. The value
        /// comes from the query string, is not required, and is read as Int32.
        /// </summary>
        int AdminId = Convert.ToInt32(Common.sink("AdminId", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32));//管理员ID

        protected void Page_Load(object sender, EventArgs e)
        {
            ad = new DataLayer.Content.Admin();
            ar = new AdminRoles();
            if (!IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {
            // The entity is loaded only so that its RoleId can preselect the dropdown.
            AdminEntity ae = ad.GetAdminEntity(AdminId);
            OnStartData(ae);
        }
        private void OnStartData(AdminEntity ae)
        {
            //获得职位列表
            int iCount = 0;
            List<AdminRolesEntity> roleList = ar.GetAdminRolesList(new QueryParam(), ref iCount);
            drRole.DataSource = roleList;
            drRole.DataTextField = "RoleName";
            drRole.DataValueField = "ID";
            drRole.DataBind();
            // SelectedValue is set after DataBind so the list already holds the role items; the
            // match is on the ID text, because DataValueField is ID.
            drRole.SelectedValue = ae.RoleId.ToString();

        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // The right is checked before any form value is read.
            CheckCurrentRole("LJ0024", PopedomType.Add);

            AdminEntity ae = new AdminEntity();
            // Posted values are looked up by each control's UniqueID, which is the name the
            // browser posts them under.
            ae.UserName = Common.sink(UserName_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String) as string;
            string strPwd1 = Common.sink(PassWord_Input1.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String) as string;
            string strPwd2 = Common.sink(PassWord_Input2.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String) as string;
            string strRole = Common.sink(drRole.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String) as string;
            // The dropdown's values are role IDs, so the posted text converts straight to RoleId.
            ae.RoleId = Convert.ToInt32(strRole);
            ae.IsLock = 0;
            ae.LastLoginTime = DateTime.Now;
            if (!strPwd1.Equals(strPwd2))
            {
                EventMessage.MessageBox((int)MessageType.Error, "操作失败", "两次密码不相同", Icon_Type.Error, "history.back();", UrlType.JavaScript);
            }
            bool IsHave = ad.CheckAdminUserName(ae.UserName);//是否有此用户名
            if (!IsHave)
            {
                // Only the Common.md5 hash of the first password is stored in PassWord.
                ae.PassWord = Common.md5(strPwd1, 16);
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Error, "操作失败", "用户名已经被注册", Icon_Type.Error, "history.back();", UrlType.JavaScript);
            }
            // The Insert action tells RUD_AdminEntity to add a row rather than update or delete
            // one.
            ae.DataTable_Action_ = DataLayer.DataTable_Action.Insert;
            ad.RUD_AdminEntity(ae);
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加用户成功", Icon_Type.Success, Common.GetHomeBaseUrl("AdminUser.aspx"));
        }

    }
}
