/*
 * Lets the signed-in user view and update their English profile. Both BindData and btsub_Click
 * look up the user by HttpContext.Current.User.Identity.Name, so both need an authenticated
 * identity. On first load the entity's fields fill the text boxes and labels. On submit the entity
 * is reloaded, the trimmed text box values are copied over it, and it is saved with an Update
 * action. A positive result shows a success message pointing to EnUserInfo.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.BasePage;

namespace CALDARIO.en.Module
{
    public class UserInfoEdit : UserAscx
    {
        //用户操作
        private users us;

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

        protected void Page_Load(object sender, EventArgs e)
        {

            us = new users();

            if (!this.IsPostBack)
            {
                //绑定数据
                BindData();
            }
        }

        /// <summary>
        /// 绑定资料
        /// </summary>
        private void BindData()
        {

            //获取用户名
            string UserName = HttpContext.Current.User.Identity.Name;
            //获取用户的实体
            UsersEntity user = us.GetUsersEntityByName(UserName);

            //绑定
            lbusername.Text = UserName;
            Email_Input.Text = user.Email;
            Phone_Input.Text = user.Phone;
            Mobile_Input.Text = user.Mobile;
            // The registration date is shown only as label text and is not read back on submit.
            lbRegDate.Text = Common.formatDate(user.RegDate);
            PostCode_Input.Text = user.PostCode;
            Receiver_Input.Text = user.Receiver;
            Fax_Input.Text = user.Fax;
            CompanyName_Input.Text = user.CompanyName;
            UAdd_Input.Text = user.UAdd;  

            SetTitle("Edit User Message", "", "", (int)Language.En);
        }



        //用户信息修改
        protected void btsub_Click(object sender, EventArgs e)
        {
            int result = 0;

            //获取用户名
            string UserName = HttpContext.Current.User.Identity.Name;
            //初始化实体
            UsersEntity user = us.GetUsersEntityByName(UserName);



            //获取数据
            user.Email = Email_Input.Text.Trim();
            // Every value is trimmed, and an empty box stores an empty string.
            user.Phone = Phone_Input.Text.Trim();
            user.Mobile = Mobile_Input.Text.Trim();
            user.PostCode = PostCode_Input.Text.Trim();
            user.Receiver = Receiver_Input.Text.Trim();
            user.Fax = Fax_Input.Text.Trim();
            user.CompanyName = CompanyName_Input.Text.Trim();
            user.UAdd = UAdd_Input.Text.Trim();


            user.DataTable_Action_ = DataTable_Action.Update;
            result = us.RUD_UsersEntity(user);
            // A result of zero or less shows no message and leaves the posted form as it is.
            if (result > 0)
            {
                Common.MessBox("Update Success", "EnUserInfo.aspx", HttpContext.Current);
            }


        }
    }

}
