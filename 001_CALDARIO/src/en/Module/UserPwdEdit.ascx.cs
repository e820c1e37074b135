/*
 * Lets a signed-in user change their password on the English site. The first GET shows the user
 * name and sets the page title. The modify button checks the entered text against the signed-in
 * identity and stores a hash of the new password on the current user entity. It then reports
 * success or failure with a message that returns to EnUserPwdEdit.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;

using DataLayer;
using DataLayer.BasePage;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.en.Module
{
    /// <summary>
    /// 更新用户密码
    /// </summary>
    public class UserPwdEdit : UserAscx
    {
        protected Label lblUserName;
        protected TextBox txtValidateNum;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox txtNewPwd;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected CustomValidator CustomValidator1;
        protected TextBox txtPwdConfirm;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected CompareValidator CompareValidator1;
        protected Button btnPwdModify;

        #region 事件
        /// <summary>
        /// 事件：Page_Load
        /// </summary>
        private users us;
        protected void Page_Load(object sender, EventArgs e)
        {
            us = new users();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 操作：BindData
        /// </summary>
        private void BindData()
        {
            this.lblUserName.Text = Ue.UserName;
            this.SetTitle("Edit User PassWord", "", "", (int)Language.En);
        }

        /// <summary>
        /// 事件：btnPwdModify_Click
        /// </summary>
        protected void btnPwdModify_Click(object sender, EventArgs e)
        {
            // An ID of 0 means no user is loaded, and the click then does nothing.
            if (Ue.ID != 0)
            {
                // The check uses the authenticated identity name, not the label text.
                string UserName = this.Context.User.Identity.Name;
               
                // CheckUser receives the identity name and the trimmed text of txtValidateNum; if
                // it refuses, the user sees a message and nothing is updated.
                if (us.CheckUser(UserName, txtValidateNum.Text.Trim()))
                {
                    UsersEntity ue = Ue;                
                    int result = 0;
                    // Only the confirmation box is hashed, through Common.md5 with the argument
                    // 16.
                    ue.PassWord = Common.md5(txtPwdConfirm.Text.Trim(), 16);
                    ue.DataTable_Action_ = DataTable_Action.Update;
                    result = us.RUD_UsersEntity(ue);
                    // A positive update result counts as success; zero or less shows the failure
                    // message.
                    if (result > 0)
                    {
                        Common.MessBox("Update Success", "EnUserPwdEdit.aspx", HttpContext.Current);
                    }
                    else
                    {
                        Common.MessBox("Update Failure", "EnUserPwdEdit.aspx", HttpContext.Current);
                    }
                }
                else
                {
                    Common.MessBox("UserName or PassWord is Lock?", "EnUserPwdEdit.aspx", HttpContext.Current);
                }
            }
        }
        #endregion
}
}
