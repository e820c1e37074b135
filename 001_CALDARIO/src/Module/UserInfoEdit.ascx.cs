/*
 * Provides the profile edit form for the user named by the current identity. On first load,
 * BindData looks that user up by name and fills the text boxes and labels. On submit, btsub_Click
 * looks the same user up again, overwrites eight contact fields with the trimmed inputs and saves
 * through users.RUD_UsersEntity with the Update action. Both handlers depend on us, which
 * Page_Load creates first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Content;
using DataLayer.Components;

/// <summary>
///UserInfoEdit 的摘要说明
/// </summary>
namespace CALDARIO.Module
{
    public class UserInfoEdit : DataLayer.BasePage.UserAscx
    {
        users us;        //实例化用户控制类

        protected Label lbusername;
        protected TextBox Email_Input;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected DropDownList drSex;
        protected TextBox Phone_Input;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected RegularExpressionValidator RegularExpressionValidator2;
        protected Label lbRegDate;
        protected TextBox PostCode_Input;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected RegularExpressionValidator RegularExpressionValidator3;
        protected TextBox Receiver_Input;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected TextBox Mobile_Input;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RegularExpressionValidator RegularExpressionValidator4;
        protected TextBox Fax_Input;
        protected Label lbjf;
        protected TextBox CompanyName_Input;
        protected TextBox UAdd_Input;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected Button btsub;

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            us = new users();

            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// BindData方法
        /// </summary>
        void BindData()
        {
            // The identity name is the only key; the same name drives the lookup here and in
            // btsub_Click.
            String username = HttpContext.Current.User.Identity.Name;
            UsersEntity ue = us.GetUsersEntityByName(username);

            lbusername.Text = username;
            Email_Input.Text = ue.Email;
            Phone_Input.Text = ue.Phone;
            Mobile_Input.Text = ue.Mobile;
            // The registration date is shown read-only through formatDate; the submit path does
            // not change it.
            lbRegDate.Text =DataLayer.Common.formatDate(ue.RegDate);
            PostCode_Input.Text = ue.PostCode;
            Receiver_Input.Text = ue.Receiver;
            Fax_Input.Text = ue.Fax;
            CompanyName_Input.Text = ue.CompanyName;
            UAdd_Input.Text = ue.UAdd;

            this.SetTitle("修改用户信息","","",(int)DataLayer.Language.Font);
        }

        /// <summary>
        /// 按投提交按钮事件
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void btsub_Click(object sender, EventArgs e)
        {
            int result = 0;
            string username = HttpContext.Current.User.Identity.Name;

            // The user is reloaded here rather than kept from BindData, which does not run on
            // postback. Fields not assigned below, such as RegDate, keep their stored values.
            UsersEntity ue = us.GetUsersEntityByName(username);

            // Each input is trimmed before it is stored; for example, a phone entered as " 123 "
            // is saved as "123".
            ue.Email = Email_Input.Text.Trim();
            ue.Phone = Phone_Input.Text.Trim();
            ue.Mobile = Mobile_Input.Text.Trim();
            ue.PostCode = PostCode_Input.Text.Trim();
            ue.Receiver = Receiver_Input.Text.Trim();
            ue.Fax = Fax_Input.Text.Trim();
            ue.CompanyName = CompanyName_Input.Text.Trim();
            ue.UAdd = UAdd_Input.Text.Trim();

            // Marks the entity for an update before it is passed to RUD_UsersEntity.
            ue.DataTable_Action_ = DataLayer.DataTable_Action.Update;
            result = us.RUD_UsersEntity(ue);
            // A result of 0 or less gives no message and leaves the form as posted.
            if (result > 0)
            {
                // MessBox receives the success text and UserInfo.aspx as its target page.
                DataLayer.Common.MessBox("更改成功", "UserInfo.aspx", HttpContext.Current);
            }
        }
    }
}
