/*
 * Resets a user's password when the user name, question and answer match exactly one account,
 * ending on EnBackPwd.aspx. The click handler makes a new value with Common.RndNum(6) and passes
 * the trimmed inputs through Common.inSQL into a where clause. With one match it stores Common.md5
 * of the value and shows the plain value in a message. With any other count it shows an error
 * message with the same target.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALDARIO.en.Module
{
    public class GetPwd : System.Web.UI.UserControl
    {
        DataLayer.Content.users us;
        protected TextBox txtUserName;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected TextBox txtQuestion;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtAswer;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Button btnPwdModify;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The users data object is created on every request because the click handler runs on
            // a postback and needs it.
            us = new DataLayer.Content.users();
        }

        protected void btnPwdModify_Click(object sender, EventArgs e)
        {
            string PassWord = DataLayer.Common.RndNum(6);
            string UserName = DataLayer.Common.inSQL(txtUserName.Text.Trim());
            string Question = DataLayer.Common.inSQL(txtQuestion.Text.Trim());
            string Answer = DataLayer.Common.inSQL(txtAswer.Text.Trim());
            DataLayer.Components.QueryParam q = new DataLayer.Components.QueryParam();
            q.Where = string.Format(" where [UserName] = '{0}' and [Question] = '{1}' and [Answer] = '{2}'",UserName,Question,Answer);
            int totalcount = 0;
            List<DataLayer.Components.UsersEntity>  l= us.GetUsersList(q, ref totalcount);
            // Exactly one match is required. Zero matches, and several accounts sharing the same
            // three values, both go to the error branch.
            if (totalcount == 1)
            {
                DataLayer.Components.UsersEntity ue = l[0];
                // Only the md5 result, with 16 as the second argument, is written to the account.
                // The plain value is shown once in the message.
                ue.PassWord =  DataLayer.Common.md5(PassWord, 16);
                ue.DataTable_Action_ = DataLayer.DataTable_Action.Update;
                us.RUD_UsersEntity(ue);
                DataLayer.Common.MessBox("您的密码为："+PassWord, "EnBackPwd.aspx", System.Web.HttpContext.Current);
            }
            else
            {
                DataLayer.Common.MessBox("用户名或者提示或者回答用误", "EnBackPwd.aspx", System.Web.HttpContext.Current);
            }
        }
    }
}
