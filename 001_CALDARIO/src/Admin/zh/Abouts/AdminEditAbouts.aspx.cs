/*
 * Edits one Abouts record, chosen by the IDX request value, in the mode named by CMD. Page_Load
 * checks Browse permission on LJ0020 and adds a back button on every request. On first load
 * OnStart reads the record, fills the form and then, depending on CMD, adds header buttons, hides
 * the submit row or deletes the record. Saving posts back to Button1_Click, which checks the Add
 * or Edit right, reloads the record, copies the posted fields onto it, and then inserts it with
 * the next order number or updates it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using System.Collections.Generic;

namespace CALDARIO.Admin.zh.Abouts
{
    /// <summary>
    /// Admin端基本的修改操作逻辑实现
    /// </summary>
    public partial class AdminEditAbouts : DataLayer.AdminBasePage
    {

        /// <summary>
        /// 参数ID号:从 Common.sink("IDX", 2, 255, 0, 3)方法获取
        /// </summary>
        int AboutID = (int)Common.sink("IDX", MethodType.Request, 255, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// 操作命令 List 列表 New 新建 Edit 修改
        /// </summary>
        string CMD = (string)Common.sink("CMD", MethodType.Request, 255, (int)DataRequired.Required, DataType.String);


        /// <summary>
        /// Abouts data object, created in Page_Load on every request because Button1_Click needs it
        /// on postback.
        /// </summary>
        DataLayer.Content.Abouts ab;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Checked before anything else on each request, postback or not.
            CheckCurrentRole("LJ0020", PopedomType.Browse);   //权限验证

            // The back button is added before the postback check, so it appears on every request,
            // not just the first.
            DataLayer.WebControls.HeadMenuButtonItem BackB = new DataLayer.WebControls.HeadMenuButtonItem();
            BackB.ButtonIcon = "back.gif";
            BackB.ButtonName = "返回";
            BackB.ButtonPopedom = PopedomType.Browse;
            BackB.ButtonUrl = "AdminAbouts.aspx";
            HeadMenuWebControls1.ButtonList.Add(BackB);

            ab = new DataLayer.Content.Abouts();
            if (!Page.IsPostBack)
            {
                OnStart();
            }
        }


        /// <summary>
        /// 读浏览按钮链接
        /// </summary>
        private void BindLookButton()
        {
            DataLayer.WebControls.HeadMenuButtonItem editButton = new DataLayer.WebControls.HeadMenuButtonItem();
            editButton.ButtonPopedom = PopedomType.Edit;
            editButton.ButtonName = "企业资讯";
            // For IDX 5 the link is AdminEditAbouts.aspx?IDX=5&CMD=Edit, which is the same page in
            // Edit mode.
            editButton.ButtonUrl = string.Format("AdminEditAbouts.aspx?IDX={0}&CMD=Edit", AboutID);
            HeadMenuWebControls1.ButtonList.Add(editButton);
        }
        /// <summary>
        /// 读修改按钮组
        /// </summary>
        private void BindEditButton()
        {
        
            DataLayer.WebControls.HeadMenuButtonItem deleteButton = new DataLayer.WebControls.HeadMenuButtonItem();
            deleteButton.ButtonPopedom = PopedomType.Delete;
            deleteButton.ButtonUrl = string.Format("DelData('?CMD=Delete&IDX={0}')", AboutID);
            // The JavaScript type makes the button run DelData('?CMD=Delete&IDX=5') in the browser
            // for IDX 5, rather than follow a link.
            deleteButton.ButtonUrlType = UrlType.JavaScript;
            HeadMenuWebControls1.ButtonList.Add(deleteButton);
        }

        /// <summary>
        /// 等件开始
        /// </summary>
        private void OnStart()
        {
            // The record is loaded before the switch, so the Delete case can still put its title
            // in the message after deleting it.
            AboutsEntity Abouts = ab.GetAboutsEntity(AboutID);

            Title_Input.Text = Abouts.Title;


            AContent_Iput.Value = Abouts.AContent;

            Template_Input.Text = Abouts.TemPlate;

            // The date is shown through Common.formatDate, and Button1_Click reads it back as a
            // DateTime.
            AddDate_Input.Text = Common.formatDate(Abouts.AddDate);
            switch (CMD)
            {
                case "List":
                    BindLookButton();
                    // List mode hides the submit row, leaving the record read-only with an edit
                    // button.
                    SubmitTr.Visible = false;
                    break;
                case "New":
                    break;
                case "Edit":
                    BindEditButton();
                    break;
                case "Delete":
                    // A delete needs the posted request that DeletePosted checks. A plain link
                    // with CMD=Delete only shows the filled form.
                    if (!DeletePosted()) break;
                    DeleteCat(AboutID);
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除分类({0})成功!", Abouts.Title), Icon_Type.Success, Common.GetHomeBaseUrl("AdminAbouts.aspx"), Common.BuildJs);
                    break;
                default:
                    // Any unrecognised CMD shows a message that points back to AdminAbouts.aspx.
                    EventMessage.MessageBox((int)MessageType.Success, "错误", string.Format("没有这个指令!", Abouts.Title), Icon_Type.Success, Common.GetHomeBaseUrl("AdminAbouts.aspx"), Common.BuildJs);
                    break;
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            int iCount = 0;
            // Lists with default query parameters only to get the total count in iCount, which New
            // uses below as the next order number.
            ab.GetAboutsList(new QueryParam(), ref iCount);

            // The record is reloaded from AboutID on postback, because the entity from the first
            // load is not kept.
            AboutsEntity Abouts = ab.GetAboutsEntity(AboutID);

            // The editor's content is taken directly from the control, without the Common.sink
            // call used for the other fields.
            Abouts.AContent=AContent_Iput.Value;

            Abouts.AddDate = (DateTime)Common.sink(AddDate_Input.UniqueID, MethodType.Form, 255, (int)DataRequired.Required, DataType.DateTime);
            Abouts.Title = (string)Common.sink(Title_Input.UniqueID, MethodType.Form, 255, (int)DataRequired.Required, DataType.String);

           
            // Template is the only field allowed to be empty here (it is read with
            // DataRequired.NoRequired, not Required as for the other fields).
            Abouts.TemPlate = (string)Common.sink(Template_Input.UniqueID, MethodType.Form, 255, (int)DataRequired.NoRequired, DataType.String);


            // Only New and Edit write. Any other CMD on postback saves nothing and shows no
            // message.
            switch (CMD)
            {
                case "New":
                    CheckCurrentRole("LJ0020", PopedomType.Add);
                    // A new record goes after the existing ones: with 4 records, iCount is 4 and
                    // AOrder becomes 5.
                    Abouts.AOrder = iCount + 1;
                    Abouts.DataTable_Action_ = DataTable_Action.Insert;
                    ab.RUD_AboutsEntity(Abouts);
                    EventMessage.MessageBox((int)MessageType.Success, "添加成功", string.Format("添加({0})成功!", Abouts.ID), Icon_Type.Success, Common.GetHomeBaseUrl("AdminAbouts.aspx"));
                    break;
                case "Edit":
                    CheckCurrentRole("LJ0020", PopedomType.Edit);
                    // Edit does not set ID; the update uses the ID of the entity read from
                    // AboutID.
                    Abouts.DataTable_Action_ = DataTable_Action.Update;
                    ab.RUD_AboutsEntity(Abouts);
                    EventMessage.MessageBox((int)MessageType.Success, "修改成功", string.Format("修改({0})成功!", Abouts.ID), Icon_Type.Success, Common.GetHomeBaseUrl("AdminAbouts.aspx"));
                    break;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="AboutsID">需要删除的ID号</param>
        private void DeleteCat(int AboutsID)
        {
            // The Delete right is checked inside DeleteCat, so the check comes after DeletePosted
            // but before any row is touched.
            CheckCurrentRole("LJ0020", PopedomType.Delete);
            int ReturnVal = 0; AboutsEntity Abouts = new AboutsEntity();
            Abouts.ID = AboutsID;
            Abouts.DataTable_Action_ = DataTable_Action.Delete;
            ReturnVal = ab.RUD_AboutsEntity(Abouts);

            // Success needs a return value of exactly 1; 0 or any other count shows the failure
            // message.
            if (ReturnVal == 1)
            {
                EventMessage.MessageBox((int)MessageType.Success, "删除成功", string.Format("删除({0})成功!", AboutsID), Icon_Type.Success, Common.GetHomeBaseUrl("AdminAbouts.aspx"));
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Error, "删除失败", string.Format("删除({0})失败!", AboutsID), Icon_Type.Success, Common.GetHomeBaseUrl("AdminAbouts.aspx"));
            }
        }



    }
}
