/*
 * Runs a guestbook. On first load, BindCommentData lists CommentEntity rows with Languangs 0,
 * newest AddDate first, in rpcommentlist and sets the title with Language.En. btSub_Click builds a
 * new entry from the trimmed form fields, the current time and the client IP, and inserts it
 * through Comments. When the insert reports a count above 0, it calls MessBox pointing at
 * EnComment.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.en.Module
{
    public class Comment : DataLayer.BasePage.UserAscx
    {
        protected TextBox PTitle_Input;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox PUserName_Input;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox PEmail_Input;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox PContent_Input;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected Button btSub;
        protected Repeater rpcommentlist;

        Comments cs;       //留言类

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            cs = new Comments();
            if (!IsPostBack)
            {
                BindCommentData();
            }
        }

        /// <summary>
        /// 绑定留言数据
        /// </summary>
        void BindCommentData()
        {
            QueryParam Query = new QueryParam();
            Query.Orderfld = "AddDate desc";
            // The listing filters on the literal 0, while new entries below store the integer
            // value of Language.En.
            Query.Where = " where Languangs = 0";
            Query.OrderType = (int)DataLayer.EnumHelper.OrderType.Desc;

            int listcount = 0;
            List<CommentEntity> clist = cs.GetCommentList(Query, ref listcount);

            rpcommentlist.DataSource = clist;
            rpcommentlist.DataBind();

            // The title is set only on first load, because postbacks skip BindCommentData.
            this.SetTitle("留言频道", "", "", (int)DataLayer.Language.En);
        }

        /// <summary>
        /// 提交按钮点击事件
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void btSub_Click(object sender, EventArgs e)
        {
            int count = 0;
            CommentEntity ce = new CommentEntity();
            ce.Title = PTitle_Input.Text.Trim();
            ce.UserName = PUserName_Input.Text.Trim();
            ce.Email = PEmail_Input.Text.Trim();
            ce.Languangs = (int)DataLayer.Language.En;
            ce.CContent = PContent_Input.Text.Trim();
            // Records the server time of the request; the listing sorts on this field.
            ce.AddDate = DateTime.Now;
            ce.UsserIp = DataLayer.Common.GetIPAddress();
            // Insert marks this entity as a new record for RUD_CommentEntity.
            ce.DataTable_Action_ = DataLayer.DataTable_Action.Insert;
            count = cs.RUD_CommentEntity(ce);
            // On a count of 0 or less, nothing is shown and the list is not rebound.
            if (count > 0)
            {
                DataLayer.Common.MessBox("提交成功", "EnComment.aspx", HttpContext.Current);
            }
        }
    }
}
