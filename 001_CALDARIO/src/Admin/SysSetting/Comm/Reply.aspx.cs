/*
 * Shows one stored comment read-only and lets an admin save a reply to it or delete it, driven by
 * the CMD and CommId query values. Page_Load checks browse rights and builds the Comments helper
 * on every request. On the first request OnStart fills the form and adds toolbar buttons by CMD,
 * and the save postback runs Button1_Click to store the reply. Toolbar links point back to this
 * same page with a new CMD, so listing, editing and deleting are successive visits to one page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.SysSetting.Comm
{
    public partial class Reply : AdminBasePage
    {
        Comments cts;
        /// <summary>
        /// Field initializers run when the page object is built, before Page_Load, so CommId and
        /// CMD are already set for every handler. CommId is read as optional and CMD as required.
        /// </summary>
        int CommId = (int)Common.sink("CommId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0022", PopedomType.Browse);
            // This is created on postbacks too, because Button1_Click and DelData both use it.
            cts = new Comments();
            if (!this.IsPostBack)
            {
                OnStart();
            }
        }

        void OnStart()
        {
            CommentEntity ce = cts.GetCommentEntity(CommId);
            OnStartData(ce);

            // A CMD outside these three cases only shows the data, with no extra buttons.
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
                    // Deletion runs only when DeletePosted returns true; otherwise the page just
                    // shows the comment.
                    if (DeletePosted()) DelData(CommId);
                    break;

            }
        }

        void AddEditButton()
        {
            HeadMenuButtonItem hi = new HeadMenuButtonItem();
            hi.ButtonPopedom = DataLayer.Components.PopedomType.Edit;
            hi.ButtonName = "回复";
            // A query-only URL keeps the current page, e.g. CommId 5 gives "?CMD=Edit&CommId=5".
            hi.ButtonUrl = string.Format("?CMD=Edit&CommId={0}", CommId);
            HeadMenuWebControls1.ButtonList.Add(hi);
        }

        void AddDeleteButton()
        {
            HeadMenuButtonItem hi = new HeadMenuButtonItem();
            hi.ButtonPopedom = DataLayer.Components.PopedomType.Delete;
            hi.ButtonName = "留言";
            hi.ButtonUrlType = UrlType.JavaScript;
            // With the JavaScript URL type the button calls the client DelData function with the
            // delete URL instead of linking to it directly.
            hi.ButtonUrl = string.Format("DelData('?CMD=Delete&CommId={0}')", CommId);
            HeadMenuWebControls1.ButtonList.Add(hi);

            HeadMenuButtonItem him = new HeadMenuButtonItem();
            him.ButtonPopedom = DataLayer.Components.PopedomType.Browse;
            him.ButtonIcon = "back.gif";
            him.ButtonName = "返回";
            him.ButtonUrl = string.Format("?CMD=List&CommId={0}", CommId);
            HeadMenuWebControls1.ButtonList.Add(him);
        }

        void OnStartData(CommentEntity ce)
        {
            Title_Input.Text = ce.Title;
            Content_Input.Text = ce.CContent;
            UserName_Input.Text = ce.UserName;
            Email_Input.Text = ce.Email;
            ReContent_Input.Text = ce.ReContent;
            UsserIp_Input.Text = ce.UsserIp;
            AddDate_Input.Text = Common.formatDate(ce.AddDate);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0022", PopedomType.Edit);
            CommentEntity ce = cts.GetCommentEntity(CommId);
            // When the loaded entity has ID 0, nothing is saved and no message is shown.
            if (ce.ID != 0)
            {
                // Only the reply text comes from the form; every other field keeps the value just
                // loaded, so the update rewrites them unchanged.
                ce.ReContent = (string)Common.sink(ReContent_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
                ce.DataTable_Action_ = DataTable_Action.Update;
                cts.RUD_CommentEntity(ce);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加回复成功!", Icon_Type.Success, Common.GetHomeBaseUrl("WebComment.aspx"));
            }

        }

        void DelData(int id)
        {
            this.CheckCurrentRole("LJ0022", PopedomType.Delete);
            int result = 0;
            CommentEntity ce = new CommentEntity();
            ce.ID = id;
            ce.DataTable_Action_ = DataTable_Action.Delete;
            result = cts.RUD_CommentEntity(ce);
            // A result of 0 or less shows no message.
            if (result > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Success, Common.GetHomeBaseUrl("WebComment.aspx"));
            }
        }
    }
}
