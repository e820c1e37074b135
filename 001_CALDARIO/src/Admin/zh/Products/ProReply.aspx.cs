/*
 * Admin page that shows one product comment, chosen by the CommId query value, and lets an
 * operator reply to it or delete it. Page_Load checks Browse rights and creates the three data
 * objects on every request. OnStart runs only on the first load: it fills the labels, then uses
 * the CMD query value to choose header buttons or to delete. Button1_Click rereads the comment and
 * saves the typed reply as an update. DelData removes the comment by id. Both show a success box
 * that points back to AdminProComment.aspx.
 */
using System;
using DataLayer;
using DataLayer.Components;
using DataLayer.WebControls;
using DataLayer.Content;

namespace CALDARIO.Admin.zh.Products
{
    public class ProReply : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected System.Web.UI.WebControls.HiddenField HFProId;
        protected System.Web.UI.WebControls.Label ProId_Input;
        protected System.Web.UI.WebControls.Label PUserName_Input;
        protected System.Web.UI.WebControls.Label PUsserIp_Input;
        protected System.Web.UI.WebControls.Label PEmail_Input;
        protected System.Web.UI.WebControls.Label PAddDate_Input;
        protected System.Web.UI.WebControls.Label NTitle_Input;
        protected System.Web.UI.WebControls.Label PContent_Input;
        protected System.Web.UI.WebControls.TextBox PReContent_Input;
        protected System.Web.UI.HtmlControls.HtmlTable PostButton;
        protected System.Web.UI.WebControls.Button Button1;
        /// <summary>
        /// Field initializers run when the page object is built, before Page_Load, so CommId comes
        /// from the current URL: at most 10 characters, not required, parsed as Int32.
        /// </summary>
        int CommId = (int)Common.sink("CommId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// CMD is required. OnStart acts only on List, Edit or Delete; any other value just loads
        /// and shows the comment.
        /// </summary>
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);
        /// <summary>
        /// pc, p and ep are recreated in Page_Load on every request, postbacks included, so
        /// Button1_Click can use pc.
        /// </summary>
        ProComment pc;
        DataLayer.Content.Pro p;
        EnPro ep;
        protected void Page_Load(object sender, EventArgs e)
        {
            base.CheckCurrentRole("LJ0015", PopedomType.Browse);
            pc = new ProComment();
            p = new DataLayer.Content.Pro();
            ep = new EnPro();
            // On a postback the form is not refilled, so the reply typed into PReContent_Input is
            // still there when Button1_Click reads it.
            if (!IsPostBack)
            {
                OnStart();
            }
        }
        #region 页面初始化方法

        private void OnStart()
        {
            // The comment is loaded and displayed for every CMD value, Delete included.
            ProCommentEntity pe = pc.GetProCommentEntity(CommId);
            OnStartData(pe);
            // For example, CMD=List hides the PostButton table and adds a reply button, while
            // CMD=Edit keeps the table visible and adds delete and back buttons.
            switch (CMD)
            {
                case "List":
                    this.PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    // DelData runs only when DeletePosted() returns true.
                    if (DeletePosted()) DelData(CommId);
                    break;
            }
        }
        /// <summary>
        /// Adds one header button that needs Edit rights and links to this page in Edit mode. For
        /// CommId 7 its URL is "?CMD=Edit&amp;CommId=7".
        /// </summary>
        private void AddEditButton()
        {
            HeadMenuButtonItem hmb1 = new HeadMenuButtonItem();
            hmb1.ButtonPopedom = PopedomType.Edit;
            hmb1.ButtonName = "回复";
            hmb1.ButtonUrl = string.Format("?CMD=Edit&CommId={0}", CommId);
            this.HeadMenuWebControls1.ButtonList.Add(hmb1);

        }
        /// <summary>
        /// The first button needs Delete rights and is a JavaScript call, such as
        /// DelData('?CMD=Delete&amp;CommId=7'), not a plain link. The second needs only Browse
        /// rights and goes back to List mode.
        /// </summary>
        private void AddDeleteButton()
        {
            HeadMenuButtonItem hmb = new HeadMenuButtonItem();
            hmb.ButtonPopedom = PopedomType.Delete;
            hmb.ButtonName = "留言";
            hmb.ButtonUrlType = UrlType.JavaScript;
            hmb.ButtonUrl = string.Format("DelData('?CMD=Delete&CommId={0}')", CommId);
            this.HeadMenuWebControls1.ButtonList.Add(hmb);
            HeadMenuButtonItem hmb2 = new HeadMenuButtonItem();
            hmb2.ButtonPopedom = PopedomType.Browse;
            hmb2.ButtonIcon = "back.gif";
            hmb2.ButtonName = "返回";
            hmb2.ButtonUrl = string.Format("?CMD=List&CommId={0}", CommId);
            this.HeadMenuWebControls1.ButtonList.Add(hmb2);
        }
        /// <summary>
        /// Copies the entity's fields into the labels and the reply box. The hidden HFProId field
        /// keeps the product id, and the add date is shown through formatDate.
        /// </summary>
        private void OnStartData(ProCommentEntity pe)
        {
            this.NTitle_Input.Text = pe.PTitle;
            this.HFProId.Value = pe.ProId.ToString();
            this.PContent_Input.Text = pe.PContent;
            this.PUserName_Input.Text = pe.PUserName;
            this.PEmail_Input.Text = pe.PEmail;
            this.PReContent_Input.Text = pe.PReContent;
            this.PUsserIp_Input.Text = pe.PUsserIp;
            this.PAddDate_Input.Text = DataLayer.Common.formatDate(pe.PAddDate);
            // PLanguang Language.Font takes the product title from Pro; any other value takes it
            // from EnPro, using the same ProId.
            if (pe.PLanguang == (int)Language.Font)
            {
                this.ProId_Input.Text = p.GetProEntityTitle(pe.ProId);
            }
            else
            {
                this.ProId_Input.Text = ep.GetEnProductsEntityTitle(pe.ProId);
            }
        }
        #endregion
        #region 发送回复
        /// <summary>
        /// Edit rights are checked again here because this handler runs on a postback, and
        /// OnStart's button setup does not run then.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            base.CheckCurrentRole("LJ0015", PopedomType.Edit);
            ProCommentEntity pe = pc.GetProCommentEntity(CommId);
            // An ID of 0 means no comment was found for CommId, so nothing is saved and no message
            // appears.
            if (pe.ID != 0)
            {
                // Only PReContent changes: up to 500 characters, read from the posted form under
                // the text box's UniqueID. Every other field keeps the value just loaded.
                pe.PReContent = (string)Common.sink(this.PReContent_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
                pe.DataTable_Action_ = DataTable_Action.Update;
                pc.RUD_ProCommentEntity(pe);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加回复成功!", Icon_Type.Information, Common.GetHomeBaseUrl("AdminProComment.aspx"));
            }
        }
        #endregion
        #region 删除留言记录
        /// <summary>
        /// Builds a bare entity that carries only the ID and the Delete action. The success box
        /// appears only when RUD_ProCommentEntity returns a count above 0; a result of 0 or less
        /// shows nothing.
        /// </summary>
        private void DelData(int id)
        {
            base.CheckCurrentRole("LJ0015", PopedomType.Delete);
            int _retval = 0;
            ProCommentEntity pe = new ProCommentEntity();
            pe.ID = id;
            pe.DataTable_Action_ = DataTable_Action.Delete;
            _retval = pc.RUD_ProCommentEntity(pe);
            if (_retval > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Information, Common.GetHomeBaseUrl("AdminProComment.aspx"));
            }
        }
        #endregion
    }
}
