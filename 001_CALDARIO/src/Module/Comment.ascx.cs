/*
 * Guestbook control. On first load it lists the comments whose Languangs is 1, newest first, in a
 * repeater and sets the page title. On submit it inserts a new comment built from the trimmed text
 * boxes, tagged with Language.Font, the current time and the client IP. The Comments data object
 * is created on every request, before either path uses it.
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
using System.Collections.Generic;


namespace CALDARIO.Module
{
    public class Comment : DataLayer.BasePage.UserAscx
    {
        DataLayer.Content.Comments cs;

        protected System.Web.UI.WebControls.TextBox PTitle_Input;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox PUserName_Input;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.TextBox PEmail_Input;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.TextBox PContent_Input;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.Button btSub;
        protected System.Web.UI.WebControls.Repeater rpcommentlist;

        protected void Page_Load(object sender, EventArgs e)
        {
            cs = new DataLayer.Content.Comments();
            if (!IsPostBack)
            {

                BindCommentData();
            }
        }

        #region 数据绑定

        private void BindCommentData()
        {
            QueryParam p = new QueryParam();
            // Newest first: the field text holds "desc", and OrderType is Desc as well.
            p.Orderfld = "AddDate desc";
            p.OrderType = (int)EnumHelper.OrderType.Desc;
            // Only rows with Languangs = 1 are listed; the value is a literal here.
            p.Where = " where Languangs = 1";
            int count = 0;

            List<CommentEntity> list = cs.GetCommentList(p, ref count);

            rpcommentlist.DataSource = list;
            rpcommentlist.DataBind();

            // SetTitle comes from UserAscx; only the first of its three text arguments is filled.
            SetTitle("留言频道", "", "", (int)Language.Font);

        }



        #endregion

        protected void btSub_Click(object sender, EventArgs e)
        {
            int iResult = 0;
            CommentEntity ce = new CommentEntity();
            ce.Title = PTitle_Input.Text.Trim();
            ce.UserName = PUserName_Input.Text.Trim();
            ce.Email = PEmail_Input.Text.Trim();
            ce.Languangs = (int)Language.Font;
            ce.CContent = PContent_Input.Text.Trim();
            ce.AddDate = DateTime.Now;
            ce.UsserIp = DataLayer.Common.GetIPAddress();
            // The Insert action makes RUD_CommentEntity add a new row instead of updating one.
            ce.DataTable_Action_ = DataTable_Action.Insert;

            iResult = cs.RUD_CommentEntity(ce);

            // Only a result above zero gives feedback: the success box redirects to Comment.aspx,
            // which shows the list again on a fresh load.
            if (iResult > 0)
            {
                DataLayer.Common.MessBox("提交成功", "Comment.aspx", System.Web.HttpContext.Current);

            }


        }
    }
}
