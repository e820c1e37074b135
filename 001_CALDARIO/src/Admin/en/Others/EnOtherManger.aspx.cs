/*
 * Adds, edits, shows or deletes one information entry picked by the OtherId query value, with the
 * action picked by CMD. Page_Load checks browse rights and builds the class and info helpers. The
 * first request loads the entry into the form and adds toolbar buttons for the command. The save
 * postback rebuilds the entry from the posted fields and inserts or updates it according to CMD.
 * Successful saves and deletes end in a message box pointing to EnOtherList.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.en.Others
{
    public partial class EnOtherManger : AdminBasePage
    {
        EnOtherClass enoc;
        EnOtherInfo enoi;
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0019", PopedomType.Browse);
            enoc = new EnOtherClass();
            enoi = new EnOtherInfo();
            // Both helpers are created on postbacks as well, since Button1_Click needs them.
            if (!this.IsPostBack)
            {
                OnStart();
            }
        }

        /// <summary>
        /// These initializers run when the page object is constructed, before Page_Load, even
        /// though they are written after it. OtherId is optional, so a New request without it still
        /// loads.
        /// </summary>
        int OtherId = (int)Common.sink("OtherId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);
        void OnStart()
        {
            EnOtherInfoEntity oie = enoi.GetEnOtherInfoEntity(OtherId);
            OnStartData(oie);

            switch (CMD)
            {
                case "List":
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                // New adds no toolbar buttons and leaves the post button visible for the insert.
                case "New":
                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    // The entry is removed only when DeletePosted returns true.
                    if (DeletePosted()) DelData(OtherId);
                    break;

            }
        }

        void AddEditButton()
        {
            HeadMenuButtonItem hi = new HeadMenuButtonItem();
            hi.ButtonPopedom = DataLayer.Components.PopedomType.Edit;
            hi.ButtonName = "其他信息";
            hi.ButtonUrl = string.Format("?CMD=Edit&OtherId={0}", OtherId);
            HeadMenuWebControls1.ButtonList.Add(hi);
        }

        void AddDeleteButton()
        {
            HeadMenuButtonItem hi = new HeadMenuButtonItem();
            hi.ButtonPopedom = DataLayer.Components.PopedomType.Delete;
            hi.ButtonName = "其他信息";
            hi.ButtonUrlType = UrlType.JavaScript;
            hi.ButtonUrl = string.Format("DelData('?CMD=Delete&OtherId={0}')", OtherId);
            HeadMenuWebControls1.ButtonList.Add(hi);

            HeadMenuButtonItem him = new HeadMenuButtonItem();
            him.ButtonPopedom = DataLayer.Components.PopedomType.Browse;
            him.ButtonIcon = "back.gif";
            him.ButtonName = "返回";
            him.ButtonUrl = string.Format("?CMD=List&OtherId={0}", OtherId);
            HeadMenuWebControls1.ButtonList.Add(him);
        }

        void OnStartData(EnOtherInfoEntity enoie)
        {
            EnOtherTitle_Input.Text = enoie.EnOtherTitle;
            EnOtherKey_Input.Text = enoie.EnOtherKey;
            EnOtherDescp_Input.Text = enoie.EnOtherDescp;
            // The hidden field carries the class ID that is posted back, while the text box only
            // shows that class's title.
            HFOtherClassId.Value = enoie.EnOtherClassId.ToString();
            EnOtherClassId_Input.Text = enoc.GetEnOtherClassTitle(enoie.EnOtherClassId);
            FCKOtherContent.Value = enoie.EnOtherContent;
            EnAddDate_Input.Text = Common.formatDate(enoie.EnAddDate);
            EnOtherTPlath_Input.Text = enoie.EnOtherTPlath;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            // Loading the stored entry first keeps any field the form does not post, and the
            // posted fields then overwrite it.
            EnOtherInfoEntity oie = enoi.GetEnOtherInfoEntity(OtherId);
            oie.EnOtherClassId = (int)Common.sink("选择分类", HFOtherClassId.UniqueID, MethodType.Form, 10, (int)DataRequired.Required, DataType.Int32);
            // The class ID has to be read before this lookup, because the stored class path is
            // copied from the chosen class.
            oie.EnOtherClassPath = enoc.GetEnOtherClassEntity(oie.EnOtherClassId).EnClassPath;

            oie.EnOtherTitle = (string)Common.sink("信息标题", EnOtherTitle_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            // The editor content is taken straight from the control's value, not through
            // Common.sink.
            oie.EnOtherContent = FCKOtherContent.Value;
            oie.EnOtherKey = (string)Common.sink("信息关键字", EnOtherKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            oie.EnOtherDescp = (string)Common.sink("信息描述", EnOtherDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            oie.EnOtherTPlath = (string)Common.sink("信息模板", EnOtherTPlath_Input.UniqueID, MethodType.Form, 250, (int)DataRequired.NoRequired, DataType.String);
            oie.EnAddDate = (DateTime)Common.sink("添加时间", EnAddDate_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.DateTime);

            if (CMD == "New")
            {
                // Rights are checked per command only after the form has been read: Add for New,
                // Edit for Edit.
                this.CheckCurrentRole("LJ0019", PopedomType.Add);
                oie.DataTable_Action_ = DataTable_Action.Insert;
                enoi.RUD_EnOtherInfoEntity(oie);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EnOtherList.aspx"));
            }
            else if (CMD == "Edit")
            {
                this.CheckCurrentRole("LJ0019", PopedomType.Edit);
                oie.DataTable_Action_ = DataTable_Action.Update;
                // Setting ID from the query value makes the update target the entry named in the
                // URL.
                oie.ID = OtherId;
                enoi.RUD_EnOtherInfoEntity(oie);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EnOtherList.aspx"));
            }
            else
            {
                // Any other CMD, such as List, saves nothing and shows an error message.
                EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("EnOtherList.aspx"));
            }

        }

        void DelData(int id)
        {
            this.CheckCurrentRole("LJ0019", PopedomType.Delete);
            int result = 0;
            EnOtherInfoEntity ole = new EnOtherInfoEntity();
            ole.ID = id;
            ole.DataTable_Action_ = DataTable_Action.Delete;
            result = enoi.RUD_EnOtherInfoEntity(ole);
            // A result of 0 or less shows no message.
            if (result > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EnOtherList.aspx"));
            }
        }
    }
}
