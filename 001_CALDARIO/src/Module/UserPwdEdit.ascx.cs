/*
 * User control that lets the signed-in user, Ue from the UserAscx base, change their password. The
 * first load shows the user name and sets the page title. The button checks the current password
 * with CheckUser and then stores a Common.md5 hash of the confirmation field. Each outcome shows a
 * message that returns to UserPwdEdit.aspx.
 */
#region
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.BasePage;
#endregion

namespace CALDARIO.Module
{
    public partial class UserPwdEdit : UserAscx
    {
        users us;
        protected void Page_Load(object sender, EventArgs e)
        {
            us = new users();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            lblUserName.Text = Ue.UserName;

            SetTitle("个性用户名密码", "", "", (int)Language.Font);
        }
        //编辑密码
        protected void btnPwdModify_Click(object sender, EventArgs e)
        {
            // Acts only when Ue has a non-zero ID; otherwise the click does nothing and shows no
            // message.
            if (Ue.ID != 0)
            {
                string username = Ue.UserName;
                // txtValidateNum holds the current password; a failed check shows the locked or
                // wrong-password message without saving.
                if (us.CheckUser(username, txtValidateNum.Text.Trim()))
                {
                    UsersEntity userinfo = Ue;
                    int result = 0;
                    userinfo.PassWord = Common.md5(txtPwdConfirm.Text.Trim(), 16);
                    userinfo.DataTable_Action_ = DataTable_Action.Update;
                    // A result above 0 is reported as success; 0 or less is reported as failure.
                    result = us.RUD_UsersEntity(userinfo);
                    if (result > 0)
                    {
                        Common.MessBox("更新成功", "UserPwdEdit.aspx", HttpContext.Current);
                    }
                    else
                    {
                        Common.MessBox("更新失败", "UserPwdEdit.aspx", HttpContext.Current);
                    }
                }
                else
                {
                    Common.MessBox("验证密码或者用户已被锁定!", "UserPwdEdit.aspx", HttpContext.Current);
                }
            }
        }
    }
}
