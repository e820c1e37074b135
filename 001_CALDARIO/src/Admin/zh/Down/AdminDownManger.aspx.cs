/*
 * Admin page for one download record, including its category, file details, rich-text content and
 * keywords. The DownId and CMD query values are read in field initializers. Page_Load requires the
 * Browse right on LJ0008 and creates the Downs and DownClass data objects. On first load, OnStart
 * fills the form from the stored record, showing the category by title, and sets the header menu
 * or deletes, depending on CMD. Button1_Click reloads the record, copies every posted field and
 * the category's ClassPath onto it, then inserts or updates according to CMD.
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

namespace CALDARIO.Admin.zh.Down
{
    public class AdminDownManger : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        /// <summary>
        /// Holds the numeric category ID, while DClassID_Input only shows its title; on save only
        /// this hidden value is read back.
        /// </summary>
        protected HiddenField HFClassID;
        protected TextBox DClassID_Input;
        protected TextBox DName_Input;
        protected TextBox Softclass_Input;
        protected TextBox Language_Input;
        protected TextBox DSystem_Input;
        protected TextBox Hits_Input;
        protected TextBox DTemplate_Input;
        protected TextBox AddDate_Input;
        /// <summary>
        /// Rich-text editor for the body; its Value is HTML and is read directly on save rather
        /// than through Common.sink.
        /// </summary>
        protected FredCK.FCKeditorV2.FCKeditor DContent_Input;
        protected TabOptionItem TabOptionItem2;
        protected TextBox PhotoUrl_Input;
        protected HtmlInputButton Buttonb;
        protected TextBox DownloadUrl_Input;
        protected TextBox FileSize_Input;
        protected TabOptionItem TabOptionItem3;
        protected TextBox DKey_Input;
        protected TextBox DDescp_Input;
        protected HtmlTable PostButton;
        protected Button Button1;

        /// <summary>
        /// Read from the query string in the field initializers, so both values exist before
        /// Page_Load and every handler.
        /// </summary>
        private int DownId = (int)Common.sink("DownId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);
        /// <summary>
        /// Both data objects are created in Page_Load on every request; dc resolves category titles
        /// and paths.
        /// </summary>
        private DownClass dc;
        private Downs ds;

        protected void Page_Load(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0008", PopedomType.Browse);
            ds = new Downs();
            dc = new DownClass();
            if (!this.IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {
            // The record is loaded for every command, New included, so the form always starts from
            // whatever GetDownsEntity returns for DownId.
            DownsEntity de = ds.GetDownsEntity(DownId);
            OnStartData(de);
            // A CMD outside these four cases only gets the filled form, with no extra buttons and
            // no action.
            switch (CMD)
            {
                case "List":
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "New":
                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    // The delete runs only when DeletePosted() returns true; DelData checks the
                    // Delete right itself.
                    if (DeletePosted()) DelData(DownId);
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
            h.ButtonName = "下载";
            // Edit link on the same page; for example, DownId 12 gives "?CMD=Edit&DownId=12".
            h.ButtonUrl = string.Format("?CMD=Edit&DownId={0}", DownId);
            HeadMenuWebControls1.ButtonList.Add(h);
        }

        /// <summary>
        /// 添加删除按钮
        /// </summary>
        private void AddDeleteButton()
        {
            HeadMenuButtonItem h = new HeadMenuButtonItem();
            h.ButtonPopedom = PopedomType.Delete;
            h.ButtonName = "下载";
            h.ButtonUrlType = UrlType.JavaScript;
            // A script-type URL that calls client-side DelData with the delete query string, e.g.
            // DelData('?CMD=Delete&DownId=12').
            h.ButtonUrl = string.Format("DelData('?CMD=Delete&DownId={0}')", DownId);
            HeadMenuWebControls1.ButtonList.Add(h);

            HeadMenuButtonItem h1 = new HeadMenuButtonItem();
            h1.ButtonPopedom = PopedomType.Browse;
            h1.ButtonIcon = "back.gif";
            h1.ButtonName = "返回";
            // The back button returns to the read-only List view of the same record.
            h1.ButtonUrl = string.Format("?CMD=List&DownId={0}", DownId);
            HeadMenuWebControls1.ButtonList.Add(h1);
        }

        private void OnStartData(DownsEntity de)
        {
            DName_Input.Text = de.DName;
            DSystem_Input.Text = de.DSystem;
            DTemplate_Input.Text = de.DTemplate;
            DownloadUrl_Input.Text = de.DownloadUrl;
            DKey_Input.Text = de.DKey;
            DDescp_Input.Text = de.DDescp;
            // The date is shown through Common.formatDate and parsed back as a DateTime on save,
            // so the two formats must stay compatible.
            AddDate_Input.Text = Common.formatDate(de.AddDate);
            // The ID goes to the hidden field and the title to the visible box; the save path
            // reads only the ID.
            HFClassID.Value = de.DClassID.ToString();
            DClassID_Input.Text = dc.GetDownClassTitle(de.DClassID);

            Softclass_Input.Text = de.Softclass;
            Hits_Input.Text = de.Hits.ToString();
            Language_Input.Text = de.Language;
            FileSize_Input.Text = de.FileSize;
            DContent_Input.Value = de.DContent;
            PhotoUrl_Input.Text = de.PhotoUrl;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Starts from the stored record, so fields the form does not cover keep their stored
            // values.
            DownsEntity de = ds.GetDownsEntity(DownId);
            // A category ID is required and must parse as Int32.
            de.DClassID = (int)Common.sink(HFClassID.UniqueID, MethodType.Form, 10, (int)DataRequired.Required, DataType.Int32);
            // Editor content is copied as is, with no length limit applied here.
            de.DContent = DContent_Input.Value;
            de.DKey = (string)Common.sink(DKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            de.DDescp = (string)Common.sink(DDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            // The name, download URL and picture URL are required; every other text field is
            // optional, each with its own length limit.
            de.DName = (string)Common.sink(DName_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            de.FileSize = (string)Common.sink(FileSize_Input.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.String);
            de.DownloadUrl = (string)Common.sink(DownloadUrl_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            de.DSystem = (string)Common.sink(DSystem_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            de.DTemplate = (string)Common.sink(DTemplate_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            // Hits is parsed as Int32 and AddDate as DateTime, both optional.
            de.Hits = (int)Common.sink(Hits_Input.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Int32);
            de.Language = (string)Common.sink(Language_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
            de.PhotoUrl = (string)Common.sink(PhotoUrl_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            de.Softclass = (string)Common.sink(Softclass_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            de.AddDate = (DateTime)Common.sink(AddDate_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.DateTime);

            // The category's ClassPath is copied onto the record before the CMD check, so it is
            // looked up even when the command then turns out to be invalid.
            de.DClassPath = dc.GetDownClassEntity(de.DClassID).ClassPath;
            //如果操作命令存在,则放行.
            if (CMD == "New")
            {
                CheckCurrentRole("LJ0008", PopedomType.Browse);
                de.DataTable_Action_ = DataTable_Action.Insert;
                ds.RUD_DownsEntity(de);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Success, Common.GetHomeBaseUrl("Down.aspx"));
            }
            else if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0008", PopedomType.Edit);
                de.DataTable_Action_ = DataTable_Action.Update;
                // The key comes from the query string, so the update targets the record named in
                // the URL.
                de.ID = DownId;
                ds.RUD_DownsEntity(de);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("Down.aspx"));
            }
            else
            {
                // Any other CMD, List and Delete included, saves nothing and only shows an error.
                EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("Down.aspx"));
            }
        }

        /// <summary>
        /// Deletes the record named by the DownId field; at the only call site the id argument
        /// carries that same value.
        /// </summary>
        private void DelData(int id)
        {
            CheckCurrentRole("LJ0008", PopedomType.Delete);
            int result = 0;
            // A fresh entity with only the key and the action is enough for a delete.
            DownsEntity de = new DownsEntity();
            de.ID = DownId;
            de.DataTable_Action_ = DataTable_Action.Delete;
            result = ds.RUD_DownsEntity(de);
            // The success message appears only when the data layer reports at least one affected
            // row; otherwise the page renders without one.
            if (result > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Success, Common.GetHomeBaseUrl("Down.aspx"));
            }
        }

    }
}
