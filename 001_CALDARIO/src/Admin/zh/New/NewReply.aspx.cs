/*
 * Shows a single news comment selected by CommId. The CMD query value decides whether the page
 * shows it read-only, takes a reply, or deletes it. Page_Load checks Browse permission and creates
 * the comment and the two news data objects on every request. OnStart runs only on first load: it
 * fills the labels, then adds header buttons according to CMD. Button1_Click saves the reply text,
 * and DelData removes the comment after checking Delete permission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.WebControls;
using DataLayer.Content;

namespace CALDARIO.Admin.zh.New
{
    public class NewReply : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected HiddenField HFNewId;
        protected Label NNewId_Input;
        protected Label NUserName_Input;
        protected Label NUsserIp_Input;
        protected Label NEmail_Input;
        protected Label NAddDate_Input;
        protected Label NTitle_Input;
        protected Label NContent_Input;
        protected TextBox NReContent_Input;
        protected HtmlTable PostButton;
        protected Button Button1;

        /// <summary>
        /// Field initializers run when the page object is built, before Page_Load, so both query
        /// values are read on every request, postbacks included. CMD is marked required and CommId
        /// is not.
        /// </summary>
        int CommId = (int)Common.sink("CommId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);
        NewsComment ncomm;
        DataLayer.Content.News ns;
        EnNews ens;
        protected void Page_Load(object sender, EventArgs e)
        {
            base.CheckCurrentRole("LJ0005", PopedomType.Browse);
            this.ncomm = new NewsComment();
            this.ns = new DataLayer.Content.News();
            this.ens = new EnNews();
            if (!this.IsPostBack)
            {
                OnStart();
            }
        }
        private void OnStart()
        {
            // The comment is loaded and shown before the switch, so the labels are filled in every
            // mode, Delete included.
            NewCommentEntity ne = ncomm.GetNewCommentEntity(this.CommId);
            OnStartData(ne);
            switch (this.CMD)
            {
                case "List":
                    // List mode hides the reply form. The only way to reply is the Edit link added
                    // next.
                    this.PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                // A POST with CMD=Delete and the delete token deletes the comment. The client-side
                // DelData call asks for confirmation before it posts to this URL.
                case "Delete":
                    if (DeletePosted()) DelData(CommId);
                    break;
            }

        }
        /// <summary>
        /// Links back to this page with CMD=Edit and the same CommId. The button needs Edit
        /// permission.
        /// </summary>
        private void AddEditButton()
        {
            HeadMenuButtonItem hb = new HeadMenuButtonItem();
            hb.ButtonPopedom = PopedomType.Edit;
            hb.ButtonName = "回复";
            hb.ButtonUrl = string.Format("?CMD=Edit&CommId={0}", CommId);
            this.HeadMenuWebControls1.ButtonList.Add(hb);
        }

        /// <summary>
        /// The delete button runs the client DelData function with the Delete URL, and the back
        /// button returns to List mode for the same comment.
        /// </summary>
        private void AddDeleteButton()
        {
            HeadMenuButtonItem hb = new HeadMenuButtonItem();
            hb.ButtonPopedom = PopedomType.Delete;
            hb.ButtonName = "留言";
            hb.ButtonUrlType = UrlType.JavaScript;
            hb.ButtonUrl = string.Format("DelData('?CMD=Delete&CommId={0}')", CommId);
            this.HeadMenuWebControls1.ButtonList.Add(hb);

            HeadMenuButtonItem hb1 = new HeadMenuButtonItem();
            hb1.ButtonPopedom = PopedomType.Browse;
            hb1.ButtonIcon = "back.gif";
            hb1.ButtonName = "返回";
            hb1.ButtonUrl = string.Format("?CMD=List&CommId={0}", CommId);
            this.HeadMenuWebControls1.ButtonList.Add(hb1);
        }

        //绑定数据
        private void OnStartData(NewCommentEntity ne)
        {
            this.NTitle_Input.Text = ne.NTitle;
            this.HFNewId.Value = ne.NNewId.ToString();
            this.NContent_Input.Text = ne.NContent;
            this.NUserName_Input.Text = ne.NUserName;
            this.NEmail_Input.Text = ne.NEmail;
            // Any existing reply is loaded into the text box, so replying again edits it in place.
            this.NReContent_Input.Text = ne.NReContent;
            this.NUsserIp_Input.Text = ne.NUsserIp;
            this.NAddDate_Input.Text = Common.formatDate(ne.NAddDate);
            // Language.Font takes the title from the Chinese news table. Any other language value
            // takes it from the English news table.
            if (ne.NLanguang == (int)Language.Font)
            {
                this.NNewId_Input.Text = ns.GetNewsEntityTitle(ne.NNewId);
            }
            else
            {
                this.NNewId_Input.Text = ens.GetEnNewsEntityTitle(ne.NNewId);
            }
        }
        /// <summary>
        /// The comment is reloaded by CommId rather than rebuilt from the labels. If the loaded
        /// entity has ID 0, nothing is saved and no message is shown.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            base.CheckCurrentRole("LJ0005", PopedomType.Add);
            NewCommentEntity ne = ncomm.GetNewCommentEntity(CommId);
            if (ne.ID != 0)
            {
                // The reply is optional and capped at 500, so an empty reply can be saved.
                ne.NReContent = (string)Common.sink(NReContent_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
                ne.DataTable_Action_ = DataTable_Action.Update;
                ncomm.RUD_NewCommentEntity(ne);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加回复成功!", Icon_Type.Information, Common.GetHomeBaseUrl("AdminNewComment.aspx"));
            }
        }

        /// <summary>
        /// Checks Delete permission here because Page_Load checks only Browse. The entity carries
        /// just the ID and the delete mode. The success message and redirect happen only when the
        /// call returns more than 0; otherwise the page renders as usual.
        /// </summary>
        private void DelData(int id)
        {
            base.CheckCurrentRole("LJ0005", PopedomType.Delete);
            int result = 0;
            NewCommentEntity ne = new NewCommentEntity();
            ne.ID = id;
            ne.DataTable_Action_ = DataTable_Action.Delete;
            result = ncomm.RUD_NewCommentEntity(ne);
            if (result > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Information, Common.GetHomeBaseUrl("AdminNewComment.aspx"));
            }
        }
    }
}
