/*
 * English registration page. On submit it reads the user fields from the posted form through
 * DataLayer.Common.sink, with a length limit and a required flag for each field. It then checks
 * the captcha code held in session and rejects a user name that is already taken. When both
 * password entries match, it saves the user with an MD5 password and the default role, and reports
 * the outcome through MessBox redirects. Page_Load creates the users and roles data objects on
 * every request, and the click handler relies on them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DataLayer.Components;



namespace CALDARIO
{
    public class EnIfarmeRegister : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox imgcode;
        protected System.Web.UI.WebControls.Button btnPwdModify;

        DataLayer.Content.users us;
        DataLayer.Content.UserRoles urs;

        protected void Page_Load(object sender, EventArgs e)
        {
            urs = new DataLayer.Content.UserRoles();
            us = new DataLayer.Content.users();
        }
        protected void btnPwdModify_Click(object sender, EventArgs e)
        {
            UsersEntity ue = new UsersEntity();
            // User name: required, at most 10 characters.
            ue.UserName = (string)DataLayer.Common.sink("UserName_Input", MethodType.Form, 10, (int)DataRequired.Required, DataType.String);

            ue.Receiver = (string)DataLayer.Common.sink("Receiver_Input", MethodType.Form, 20, (int)DataRequired.Required, DataType.String);

            ue.Sex = (int)DataLayer.Common.sink("Sex_Input", MethodType.Form, 2, (int)DataRequired.Required, DataType.Int32);

            ue.Question = (string)DataLayer.Common.sink("Question_Input", MethodType.Form, 50, (int)DataRequired.Required, DataType.String);

            ue.Answer = (string)DataLayer.Common.sink("Answer_Input", MethodType.Form, 50, (int)DataRequired.Required, DataType.String);

            ue.CompanyName = (string)DataLayer.Common.sink("CompanyName_Input", MethodType.Form, 50, (int)DataRequired.Required, DataType.String);

            ue.UAdd = (string)DataLayer.Common.sink("UAdd_Input", MethodType.Form, 50, (int)DataRequired.Required, DataType.String);

            ue.PostCode = (string)DataLayer.Common.sink("PostCode_Input", MethodType.Form, 10, (int)DataRequired.Required, DataType.String);

            ue.Phone = (string)DataLayer.Common.sink("Phone_Input", MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);

            ue.Mobile = (string)DataLayer.Common.sink("Mobile_Input", MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);

            // Fields that are not on the form are set here: the client IP, LockUser 0, the current
            // time as the last login and UserJF 0.
            ue.LoginIp = DataLayer.Common.GetIPAddress();

            ue.LockUser = 0;

            ue.LastLoginTime = DateTime.Now;

            ue.HomePage = (string)DataLayer.Common.sink("HomePage_Input", MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);

            ue.Fax = (string)DataLayer.Common.sink("Fax_Input", MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);

            ue.Email = (string)DataLayer.Common.sink("Email_Input", MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);

            ue.UserJF = 0;

            // Both password entries are required, at most 10 characters each, and must be equal
            // further down.
            string pw1 = (string)DataLayer.Common.sink("PassWord_Input1", MethodType.Form, 10, (int)DataRequired.Required, DataType.String);

            string pw2 = (string)DataLayer.Common.sink("PassWord_Input2", MethodType.Form, 10, (int)DataRequired.Required, DataType.String);
            string checkcode = "";
            // The code is taken from session and removed at once, so each code serves one attempt
            // only. If there is no code, checkcode stays empty and the check below always fails.
            if (Session["CheckCode"] != null) checkcode = Session["CheckCode"].ToString();
            Session.Remove("CheckCode");
            if (checkcode == "" || imgcode.Text.Trim() != checkcode)
            {
                DataLayer.Common.MessBox("ValidCode is worry!!!", "EnIfarmeRegister.aspx", System.Web.HttpContext.Current);
            }

            //验证用户名与密码
            if (us.CheckUser(ue.UserName)) DataLayer.Common.MessBox("This UserName is haved!!", "EnIfarmeRegister.aspx", System.Web.HttpContext.Current);

            // If the two entries differ, nothing below runs.
            if (pw1 == pw2)
            {
                // The stored password is the Common.md5 result with length argument 16, not the
                // text the user typed.
                ue.PassWord = DataLayer.Common.md5(pw1, 16);
                // New users get the role returned by GetDefaultRoles.
                ue.RoleId = urs.GetDefaultRoles();//获取默认角色

                // A result above zero from RUD_UsersEntity counts as a successful save, and the
                // user is pointed to EnDefault.aspx to log in.
                if (us.RUD_UsersEntity(ue) > 0)
                {
                    DataLayer.Common.MessBox("All Right,Please Login",
                                             "EnDefault.aspx", System.Web.HttpContext.Current);

                }
                DataLayer.Common.MessBox("Register Worry,Please Register agin!", "EnIfarmeRegister.aspx", System.Web.HttpContext.Current);
            }
        }


    }
}
