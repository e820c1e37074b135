/*
 * Adds, edits, shows or deletes one information entry whose ID comes from the OtherId query value,
 * with CMD naming the action. Each request checks browse rights and builds the OtherClass and
 * OtherInfo helpers. A first visit fills the form from the stored entry and adds buttons suited to
 * CMD. The save postback copies posted fields onto the entry and inserts or updates it. Successful
 * saves and deletes show a message box leading to OtherList.aspx.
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

namespace CALDARIO.Admin.zh.Others
{
    public partial class OtherManger : AdminBasePage
    {
        /// <summary>
        /// Both values are read from the query string when the page object is created, before
        /// Page_Load runs. OtherId may be absent; CMD is required.
        /// </summary>
        int OtherId = (int)Common.sink("OtherId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);
        OtherClass oc;
        DataLayer.Content.OtherInfo oi;
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0018", PopedomType.Browse);
            oc = new OtherClass();
            // The helpers are rebuilt on every request, postbacks included, because the click
            // handler uses them.
            oi = new DataLayer.Content.OtherInfo();
            if (!this.IsPostBack)
            {
                OnStart();
            }
        }

        void OnStart()
        {
            OtherInfoEntity oie = oi.GetOtherInfoEntity(OtherId);
            OnStartData(oie);

            switch (CMD)
            {
                case "List":
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                // New shows the form with no extra toolbar buttons, so it can be filled in and
                // posted.
                case "New":
                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    // The delete happens only if DeletePosted returns true.
                    if (DeletePosted()) DelData(OtherId);
                    break;

            }
        }

        void AddEditButton()
        {
            HeadMenuButtonItem hi = new HeadMenuButtonItem();
            hi.ButtonPopedom = DataLayer.Components.PopedomType.Edit;
            hi.ButtonName = "其他信息";
            // Query-only URLs stay on this page, e.g. OtherId 8 gives "?CMD=Edit&OtherId=8".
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

        void OnStartData(OtherInfoEntity oie)
        {
            OtherTitle_Input.Text = oie.OtherTitle;
            OtherKey_Input.Text = oie.OtherKey;
            OtherDescp_Input.Text = oie.OtherDescp;
            // The class ID travels in the hidden field so it is posted back; the text box shows
            // only the class title.
            HFOtherClassId.Value = oie.OtherClassId.ToString();
            OtherClassId_Input.Text = oc.GetOtherClassTitle(oie.OtherClassId);
            FCKOtherContent.Value = oie.OtherContent;
            AddDate_Input.Text = Common.formatDate(oie.AddDate);
            OtherTPlath_Input.Text = oie.OtherTPlath;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            // The stored entry is fetched again so fields absent from the form keep their values
            // before the posted ones overwrite it.
            OtherInfoEntity oie = oi.GetOtherInfoEntity(OtherId);
            oie.OtherClassId = (int)Common.sink("选择分类", HFOtherClassId.UniqueID, MethodType.Form, 10, (int)DataRequired.Required, DataType.Int32);
            // This depends on OtherClassId being set first, since the class path is copied from
            // the selected class.
            oie.OtherClassPath = oc.GetOtherClassEntity(oie.OtherClassId).ClassPath;

            oie.OtherTitle = (string)Common.sink("信息标题", OtherTitle_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            // The editor's value is used as posted, without passing through Common.sink.
            oie.OtherContent = FCKOtherContent.Value;
            oie.OtherKey = (string)Common.sink("信息关键字", OtherKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            oie.OtherDescp = (string)Common.sink("信息描述", OtherDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            oie.OtherTPlath = (string)Common.sink("信息模板", OtherTPlath_Input.UniqueID, MethodType.Form, 250, (int)DataRequired.NoRequired, DataType.String);
            oie.AddDate = (DateTime)Common.sink("添加时间", AddDate_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.DateTime);

            if (CMD == "New")
            {
                // Permission is checked here, per command and after the form is read: Add for New,
                // Edit for Edit.
                this.CheckCurrentRole("LJ0018", PopedomType.Add);
                oie.DataTable_Action_ = DataTable_Action.Insert;
                oi.RUD_OtherInfoEntity(oie);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Success, Common.GetHomeBaseUrl("OtherList.aspx"));
            }
            else if (CMD == "Edit")
            {
                this.CheckCurrentRole("LJ0018", PopedomType.Edit);
                oie.DataTable_Action_ = DataTable_Action.Update;
                // ID comes from the query string, so the update writes to the entry named in the
                // URL.
                oie.ID = OtherId;
                oi.RUD_OtherInfoEntity(oie);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("OtherList.aspx"));
            }
            else
            {
                // A CMD other than New or Edit writes nothing and reports an invalid command.
                EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("OtherList.aspx"));
            }

        }

        void DelData(int id)
        {
            this.CheckCurrentRole("LJ0018", PopedomType.Delete);
            int result = 0;
            OtherInfoEntity ole = new OtherInfoEntity();
            ole.ID = id;
            ole.DataTable_Action_ = DataTable_Action.Delete;
            result = oi.RUD_OtherInfoEntity(ole);
            // Nothing is shown when the delete affects 0 rows or fewer.
            if (result > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Success, Common.GetHomeBaseUrl("OtherList.aspx"));
            }
        }
    }
}
