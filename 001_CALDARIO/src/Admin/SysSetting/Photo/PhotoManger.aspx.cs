/*
 * Admin page for viewing, adding, editing and deleting one photo record, driven by the CMD and PId
 * query values. Page_Load checks browse rights and creates the Photos instance. On the first
 * request, OnStart loads the record for PId into the text boxes and then, depending on CMD, adds
 * head-menu buttons or runs the delete. Saving goes through Button1_Click, which reloads the
 * record, overwrites its fields from the posted form and inserts or updates depending on CMD. Each
 * write path checks its own right under "LJ0039" before calling RUD_PhotoEntity.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;

namespace CALDARIO.Admin.SysSetting.Photo
{
    public partial class PhotoManger : DataLayer.AdminBasePage
    {
        /// <summary>
        /// Created again in Page_Load on every request, so the first-load code and the postback
        /// click handlers can both use it.
        /// </summary>
        Photos ps;

        /// <summary>
        /// Read from the query string as Int32, with length argument 10 and marked not required. It
        /// picks the record to load, update or delete, and it is copied into the button URLs.
        /// </summary>
        private int PId = (int)Common.sink("PId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// Marked required. Its value decides which buttons OnStart adds and whether Button1_Click
        /// inserts or updates.
        /// </summary>
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);

        protected void Page_Load(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0039", PopedomType.Browse);
            ps = new Photos();
            if (!IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {
            // This runs for every CMD, including New, so the form is always filled from whatever
            // GetPhotoEntity returns for PId before the switch.
            PhotoEntity pe = ps.GetPhotoEntity(PId);
            OnStartData(pe);
            switch (CMD)
            {
                case "List":
                    // List mode hides the submit row and only offers a link to the same record in
                    // Edit mode.
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "New":

                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                // Delete runs only on the first request and only when DeletePosted() is true; any
                // other CMD value adds nothing.
                case "Delete":
                    if (DeletePosted()) DelData(PId);
                    break;
            }
        }

        private void AddEditButton()
        {
            HeadMenuButtonItem HeadMenu_Edit = new HeadMenuButtonItem();
            HeadMenu_Edit.ButtonPopedom = PopedomType.Edit;
            HeadMenu_Edit.ButtonName = "图片";
            // For example, PId 5 gives the link ?CMD=Edit&PId=5.
            HeadMenu_Edit.ButtonUrl = string.Format("?CMD=Edit&PId={0}", PId);
            HeadMenuWebControls1.ButtonList.Add(HeadMenu_Edit);
        }

        private void AddDeleteButton()
        {
            HeadMenuButtonItem HeadMenu_Del = new HeadMenuButtonItem();
            HeadMenu_Del.ButtonPopedom = PopedomType.Delete;
            HeadMenu_Del.ButtonName = "图片";
            // The URL is a call to a client DelData function, passed the Delete URL for this PId.
            HeadMenu_Del.ButtonUrlType = UrlType.JavaScript;
            HeadMenu_Del.ButtonUrl = string.Format("DelData('?CMD=Delete&PId={0}')", PId);
            HeadMenuWebControls1.ButtonList.Add(HeadMenu_Del);

            HeadMenuButtonItem HeadMenu_Back = new HeadMenuButtonItem();
            HeadMenu_Back.ButtonPopedom = PopedomType.Browse;
            HeadMenu_Back.ButtonIcon = "back.gif";
            HeadMenu_Back.ButtonName = "返回";
            HeadMenu_Back.ButtonUrl = string.Format("?CMD=List&PId={0}", PId);
            HeadMenuWebControls1.ButtonList.Add(HeadMenu_Back);
        }

        private void OnStartData(PhotoEntity pe)
        {
            PhotoName_Input.Text = pe.PhotoName;
            PhotoPath_Input.Text = pe.PhotoPath;
            PhotoUrl_Input.Text = pe.PhotoUrl;
            PhotoDescp_Input.Text = pe.PhotoDescp;
            // The date text comes from Common.formatDate, and Button1_Click reads it back as
            // DataType.DateTime with length argument 20.
            AddDate_Input.Text = Common.formatDate(pe.AddDate);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The stored record is reloaded first, so any field not set below keeps its loaded
            // value when the entity is written back.
            PhotoEntity pe = ps.GetPhotoEntity(PId);

            // Name and path are required, while URL and description are optional; each uses length
            // argument 200.
            pe.PhotoName = (string)Common.sink(PhotoName_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            pe.PhotoPath = (string)Common.sink(PhotoPath_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            pe.PhotoUrl = (string)Common.sink(PhotoUrl_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            pe.PhotoDescp = (string)Common.sink(PhotoDescp_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            pe.AddDate = (DateTime)Common.sink(AddDate_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.DateTime);

            if (CMD == "New")
            {
                // The right checked depends on CMD, so Add rights matter only for New and Edit
                // rights only for Edit.
                CheckCurrentRole("LJ0039", PopedomType.Add);
                pe.DataTable_Action_ = DataTable_Action.Insert;
                ps.RUD_PhotoEntity(pe);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Error, Common.GetHomeBaseUrl("PhotoList.aspx"));
            }
            else if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0039", PopedomType.Edit);
                pe.DataTable_Action_ = DataTable_Action.Update;
                // ID is set to PId so the update targets the record named in the query string.
                pe.ID = PId;
                ps.RUD_PhotoEntity(pe);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Error, Common.GetHomeBaseUrl("PhotoList.aspx"));
            }
            else
                EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("PhotoList.aspx"));
        }

        private void DelData(int id)
        {
            CheckCurrentRole("LJ0039", PopedomType.Delete);
            int result = 0;
            // Only ID and the action are set; the record is not loaded before the delete.
            PhotoEntity pe = new PhotoEntity();
            pe.ID = id;
            pe.DataTable_Action_ = DataTable_Action.Delete;
            result = ps.RUD_PhotoEntity(pe);
            // A success box appears only when RUD_PhotoEntity returns a positive count; otherwise
            // the page just renders the form loaded earlier.
            if (result > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Error, Common.GetHomeBaseUrl("PhotoList.aspx"));
            }
        }
    }
}
