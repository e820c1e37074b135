/*
 * Admin page for one flash picture record, which holds a title, an image URL and a link. The
 * FlashId and CMD query values are read in field initializers before Page_Load runs. Page_Load
 * requires the Browse right on LJ0031 and creates the FlashPic data object. On first load, OnStart
 * fills the form from the stored record and adjusts the header menu or deletes, depending on CMD.
 * Button1_Click reloads the record, copies the posted fields onto it, and inserts or updates it
 * according to CMD, each path behind its own permission check.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.SysSetting.FlashIndex
{
    public class FlashManger : DataLayer.AdminBasePage
    {
        /// <summary>
        /// Created in Page_Load on every request; OnStart, Button1_Click and DelData all depend on
        /// it already existing.
        /// </summary>
        private FlashPic fpc;
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected TextBox PicTitle_Input;
        protected TextBox PicUrl_Input;
        protected HtmlInputButton Buttonb;
        protected TextBox PicHref_Input;
        protected HtmlTable PostButton;
        protected Button Button1;

        /// <summary>
        /// Field initializers run when the page object is built, so both values are ready before
        /// any event handler; each is read from the query string through Common.sink with a length
        /// of 10.
        /// </summary>
        private int FlashId = (int)Common.sink("FlashId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, before any data is touched.
            CheckCurrentRole("LJ0031", PopedomType.Browse);
            fpc = new FlashPic();
            if (!this.IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {
            // The record is loaded for every command, New included, so the form always starts from
            // whatever GetFlashPicEntity returns for FlashId.
            FlashPicEntity fpe = fpc.GetFlashPicEntity(FlashId);
            OnStartData(fpe);
            // A CMD outside these four cases only gets the filled form, with no extra buttons and
            // no action.
            switch (CMD)
            {
                case "List":
                    // List is read-only: the submit row is hidden and an edit link is added to the
                    // header menu instead.
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "New":
                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    // The delete runs only when DeletePosted() returns true; DelData makes its own
                    // Delete-right check.
                    if (DeletePosted()) DelData(FlashId);
                    break;
            }
        }

        /// <summary>
        /// 添加编辑按钮
        /// </summary>
        private void AddEditButton()
        {
            HeadMenuButtonItem h = new HeadMenuButtonItem();
            h.ButtonPopedom = PopedomType.Edit;
            h.ButtonName = "图片";
            // Keeps the current page and switches to edit mode; for example, FlashId 7 gives
            // "?CMD=Edit&FlashId=7".
            h.ButtonUrl = string.Format("?CMD=Edit&FlashId={0}", FlashId);
            HeadMenuWebControls1.ButtonList.Add(h);
        }

        /// <summary>
        /// 添加删除按钮
        /// </summary>
        private void AddDeleteButton()
        {
            HeadMenuButtonItem h = new HeadMenuButtonItem();
            h.ButtonPopedom = PopedomType.Delete;
            h.ButtonName = "图片";
            // With the JavaScript URL type the button runs script, here a client-side DelData call
            // with the delete query string, e.g. DelData('?CMD=Delete&FlashId=7').
            h.ButtonUrlType = UrlType.JavaScript;
            h.ButtonUrl = string.Format("DelData('?CMD=Delete&FlashId={0}')", FlashId);
            HeadMenuWebControls1.ButtonList.Add(h);

            HeadMenuButtonItem h1 = new HeadMenuButtonItem();
            h1.ButtonPopedom = PopedomType.Browse;
            h1.ButtonIcon = "back.gif";
            h1.ButtonName = "返回";
            // The back button returns to the read-only List view of the same record.
            h1.ButtonUrl = string.Format("?CMD=List&FlashId={0}", FlashId);
            HeadMenuWebControls1.ButtonList.Add(h1);
        }

        private void OnStartData(FlashPicEntity fpe)
        {
            PicTitle_Input.Text = fpe.PicTitle;
            PicUrl_Input.Text = fpe.PicUrl;

            PicHref_Input.Text = fpe.PicHref;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Starts from the stored record, so any fields the form does not show keep their
            // stored values.
            FlashPicEntity fpe = fpc.GetFlashPicEntity(FlashId);
            fpe.PicTitle = (string)Common.sink(PicTitle_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            // The image URL is the one required field; the title and link may be empty, and all
            // three are limited to 200.
            fpe.PicUrl = (string)Common.sink(PicUrl_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            fpe.PicHref = (string)Common.sink(PicHref_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);

            //如果操作命令存在,则放行.
            if (CMD == "New")
            {
                // The right for the actual operation is checked only after the posted values are
                // read and before anything is written.
                CheckCurrentRole("LJ0031", PopedomType.Add);
                fpe.DataTable_Action_ = DataTable_Action.Insert;
                fpc.RUD_FlashPicEntity(fpe);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Success, Common.GetHomeBaseUrl("FlashList.aspx"));
            }
            else if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0031", PopedomType.Edit);
                fpe.DataTable_Action_ = DataTable_Action.Update;
                // The key comes from the query string, not the loaded entity, so the update
                // targets the record named in the URL.
                fpe.ID = FlashId;
                fpc.RUD_FlashPicEntity(fpe);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("FlashList.aspx"));
            }
            else
            {
                // Any other CMD, List and Delete included, saves nothing and only shows an error.
                EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("FlashList.aspx"));
            }
        }

        /// <summary>
        /// Deletes the record named by the FlashId field; at the only call site the id argument
        /// carries that same value.
        /// </summary>
        private void DelData(int id)
        {
            CheckCurrentRole("LJ0031", PopedomType.Delete);
            int result = 0;
            // A fresh entity is enough, because a delete needs only the key and the action.
            FlashPicEntity fpe = new FlashPicEntity();
            fpe.ID = FlashId;
            fpe.DataTable_Action_ = DataTable_Action.Delete;
            result = fpc.RUD_FlashPicEntity(fpe);
            // The success message appears only when the data layer reports at least one affected
            // row.
            if (result > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Success, Common.GetHomeBaseUrl("FlashList.aspx"));
            }
        }
    }
}
