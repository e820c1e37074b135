/*
 * Lets an administrator view one download comment, chosen by the CommId query value, and write or
 * remove its reply. On first load OnStart fills the labels from the stored comment, then CMD picks
 * the mode. List hides the submit table and offers a reply button, Edit adds delete and back
 * buttons, and Delete removes the comment when DeletePosted allows it. Button1_Click saves only
 * the reply text. The download title shown with the comment comes from Downs or EnDowns depending
 * on the comment's language, and each action calls CheckCurrentRole with "LJ0010".
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;


namespace CALDARIO.Admin.zh.Down
{
    /// <summary>
    /// 网站留言回复的管理页
    /// </summary>
    public class DownReply : DataLayer.AdminBasePage
    {
        /// <summary>
        /// All three data objects are created in Page_Load on every request. Both ds and ends are
        /// kept because a comment may point to a download in either language.
        /// </summary>
        private DataLayer.Content.DownComment dc;
        private DataLayer.Content.Downs ds;
        private DataLayer.Content.EnDowns ends;
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected HiddenField HFDId;
        protected Label DId_Input;
        protected Label DUserName_Input;
        protected Label DUsserIp_Input;
        protected Label DEmail_Input;
        protected Label DAddDate_Input;
        protected Label DTitle_Input;
        protected Label DContent_Input;
        protected TextBox DReContent_Input;
        protected System.Web.UI.HtmlControls.HtmlTable PostButton;
        protected Button Button1;
        //页面参数
        private int CommId = (int)Common.sink("CommId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// CommId and CMD are read from the query string by field initialisers when the page object
        /// is built, before Page_Load. CMD is marked required and CommId is not.
        /// </summary>
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);
        protected void Page_Load(object sender, EventArgs e)
        {
            // Browse rights are checked on every request. Edit and Delete rights are checked again
            // in the handlers that change data.
            CheckCurrentRole("LJ0010", PopedomType.Browse);
            dc = new DataLayer.Content.DownComment();
            ds = new DataLayer.Content.Downs();
            ends = new DataLayer.Content.EnDowns();
            if (!this.IsPostBack)
            {
                OnStart();
            }
        }
        /// <summary>
        /// 页面载入时执行方法
        /// </summary>
        private void OnStart()
        {
            // The comment is loaded and shown before the switch, so every mode, Delete included,
            // fills the labels first.
            DownCommentEntity ne = dc.GetDownCommentEntity(CommId);
            OnStartData(ne);
            // A CMD with no matching case, such as New, leaves the filled form on screen with no
            // extra buttons.
            switch (CMD)
            {
                case "List":
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    // Deletion runs only on the first load and only when DeletePosted returns
                    // true.
                    if (DeletePosted()) DelData(CommId);
                    break;
            }
        }
        /// <summary>
        /// 添加修改删除按钮
        /// </summary>
        private void AddEditButton()
        {
            // The reply button links to Edit mode for the same CommId and is tagged with
            // PopedomType.Edit.
            DataLayer.WebControls.HeadMenuButtonItem sv = new DataLayer.WebControls.HeadMenuButtonItem();
            sv.ButtonPopedom = PopedomType.Edit;
            sv.ButtonName = "回复";
            sv.ButtonUrl = string.Format("?CMD=Edit&CommId={0}", this.CommId);
            HeadMenuWebControls1.ButtonList.Add(sv);
        }
        private void AddDeleteButton()
        {
            // Adds a delete button whose URL is script text calling DelData with CMD=Delete,
            // followed by a back button to List mode tagged with Browse rights.
            DataLayer.WebControls.HeadMenuButtonItem sv = new DataLayer.WebControls.HeadMenuButtonItem();
            sv.ButtonPopedom = PopedomType.Delete;
            sv.ButtonName = "留言";
            sv.ButtonUrlType = UrlType.JavaScript;
            sv.ButtonUrl = string.Format("DelData('?CMD=Delete&CommId={0}')", this.CommId);
            HeadMenuWebControls1.ButtonList.Add(sv);


            DataLayer.WebControls.HeadMenuButtonItem sv_Back = new DataLayer.WebControls.HeadMenuButtonItem();
            sv_Back.ButtonPopedom = PopedomType.Browse;
            sv_Back.ButtonIcon = "back.gif";
            sv_Back.ButtonName = "返回";
            sv_Back.ButtonUrl = string.Format("?CMD=List&CommId={0}", this.CommId);
            HeadMenuWebControls1.ButtonList.Add(sv_Back);
        }
        private void OnStartData(DownCommentEntity dce)
        {
            // HFDId keeps the download ID in a hidden field, and the add date passes through
            // Common.formatDate before display.
            this.DTitle_Input.Text = dce.DTitle;
            this.HFDId.Value = dce.DId.ToString();
            this.DContent_Input.Text = dce.DContent;
            this.DUserName_Input.Text = dce.DUserName;
            this.DEmail_Input.Text = dce.DEmail;
            this.DReContent_Input.Text = dce.DReContent;
            this.DUsserIp_Input.Text = dce.DUserIp;
            this.DAddDate_Input.Text = Common.formatDate(dce.DAddDate);
            // DLanguage equal to Language.Font looks the title up through Downs. Any other value
            // uses EnDowns, so the same DId is resolved by a different data object depending on
            // language.
            if (dce.DLanguage == (int)Language.Font)
            {
                this.DId_Input.Text = ds.GetDownsEntityTitle(dce.DId);
            }
            else
            {
                this.DId_Input.Text = ends.GetEnDownsEntityTitle(dce.DId);
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Edit rights are checked first. The comment is then reloaded by CommId and only
            // DReContent is changed, so its other fields keep their stored values.
            CheckCurrentRole("LJ0010", PopedomType.Edit);
            //提交回复

            DownCommentEntity ne = dc.GetDownCommentEntity(CommId);
            // An ID of 0 means no comment was found for CommId; in that case nothing is saved and
            // no message is shown.
            if (ne.ID != 0)
            {
                //note: 页面数据----数据对象修改
                ne.DReContent = (string)Common.sink(this.DReContent_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
                ne.DataTable_Action_ = DataTable_Action.Update;
                dc.RUD_DownCommentEntity(ne);
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加回复成功!", Icon_Type.Information, Common.GetHomeBaseUrl("AdminDownComment.aspx"));
            }
        }
        /// <summary>
        /// 删除该记录
        /// </summary>
        /// <param name="id">此记录的ID</param>
        private void DelData(int id)
        {
            // Delete rights are checked first. A fresh entity holding only ID and the Delete
            // action is sent, and the success message appears only when the returned count is
            // positive.
            CheckCurrentRole("LJ0010", PopedomType.Delete);
            int result = 0;
            DownCommentEntity ne = new DownCommentEntity();
            ne.ID = id;
            ne.DataTable_Action_ = DataTable_Action.Delete;
            result = dc.RUD_DownCommentEntity(ne);
            if (result > 0)
            {
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Information, Common.GetHomeBaseUrl("AdminDownComment.aspx"));
            }
        }
    }
}
