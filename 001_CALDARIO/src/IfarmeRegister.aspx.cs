/*
 * Registers a new user from posted form fields. The click handler builds a user entity from the
 * fields and checks the image code against the session. It then checks that the user name is free
 * and that both passwords match. Only then does it hash the password, assign the default role and
 * insert the user. Each outcome is reported with Common.MessBox.
 */
namespace CALDARIO
{
    using System;
    using DataLayer;
    using DataLayer.BasePage;
    using DataLayer.Content;
    using DataLayer.Components;
    public class IfarmeRegister : UserPage
    {
        private users us;
        private UserRoles urs;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox imgcode;
        protected System.Web.UI.WebControls.Button btnPwdModify;
        protected void Page_Load(object sender, EventArgs e)
        {
            us = new users();
            urs = new UserRoles();
        }
        protected void btnPwdModify_Click(object sender, EventArgs e)
        {
            UsersEntity u = new UsersEntity();
            // Each field is read by its raw posted name with a maximum length, a required flag and
            // a type, e.g. at most 10 characters for the user name and both passwords.
            u.UserName = (string)Common.sink("UserName_Input", MethodType.Form, 10, (int)DataRequired.Required, DataType.String);
            u.Receiver = (string)Common.sink("Receiver_Input", MethodType.Form, 20, (int)DataRequired.Required, DataType.String);
            u.Sex = (int)Common.sink("Sex_Input", MethodType.Form, 2, (int)DataRequired.Required, DataType.Int32);
            u.Question = (string)Common.sink("Question_Input", MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            u.Answer = (string)Common.sink("Answer_Input", MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            u.CompanyName = (string)Common.sink("CompanyName_Input", MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            u.UAdd = (string)Common.sink("UAdd_Input", MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            u.PostCode = (string)Common.sink("PostCode_Input", MethodType.Form, 10, (int)DataRequired.Required, DataType.String);
            u.Phone = (string)Common.sink("Phone_Input", MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
            u.Mobile = (string)Common.sink("Mobile_Input", MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
            // Server-side fields: the client IP and the current time as last login, with LockUser
            // and UserJF starting at 0.
            u.LoginIp = Common.GetIPAddress();
            u.LockUser = 0;
            u.LastLoginTime = DateTime.Now;
            u.HomePage = (string)Common.sink("HomePage_Input", MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);
            u.Fax = (string)Common.sink("Fax_Input", MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
            u.Email = (string)Common.sink("Email_Input", MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
            u.UserJF = 0;
            string pwd = (string)Common.sink("PassWord_Input1", MethodType.Form, 10, (int)DataRequired.Required, DataType.String);
            string pwd2 = (string)Common.sink("PassWord_Input2", MethodType.Form, 10, (int)DataRequired.Required, DataType.String);
            string checkcode = "";
            // The session code is removed before the comparison, so each code serves one attempt,
            // right or wrong. A missing code leaves an empty string, which always fails. The check
            // is case-sensitive against the trimmed input.
            if (Session["CheckCode"] != null) checkcode = Session["CheckCode"].ToString();
            Session.Remove("CheckCode");
            if (checkcode == "" || imgcode.Text.Trim() != checkcode)
            {
                Common.MessBox("验证码错误!!!", "IfarmeRegister.aspx", System.Web.HttpContext.Current);
            }
            // A name that CheckUser reports as taken sends the user back to this form with a
            // message.
            if (us.CheckUser(u.UserName))
                Common.MessBox("用户名已经注册!!", "IfarmeRegister.aspx", System.Web.HttpContext.Current);
            // Only matching passwords lead to saving; when they differ this method does nothing
            // more.
            if (pwd == pwd2)
            {
                // The stored password is Common.md5 of the input with 16, and the role is whatever
                // GetDefaultRoles returns.
                u.PassWord = Common.md5(pwd,16);
                u.RoleId = urs.GetDefaultRoles();
                // A positive result from the insert counts as success and points the user to
                // Default.aspx.
                if (us.RUD_UsersEntity(u) > 0)
                {
                    Common.MessBox("注册成功,请登录", "Default.aspx", System.Web.HttpContext.Current);
                }
                Common.MessBox("注册失败,重新注册", "IfarmeRegister.aspx", System.Web.HttpContext.Current);
            }
        }
    }
}
