/*
 * Views, creates, edits or deletes one menu entry chosen by the MId query value, with the CMD
 * query value selecting the mode. On first load OnStart fills the form from the stored entry and
 * then acts on CMD. List hides the submit table and adds an edit button, Edit adds delete and back
 * buttons, New leaves the form as it is, and Delete removes the entry when DeletePosted allows it.
 * Button1_Click copies the form back into the entry and inserts or updates it depending on CMD.
 * Each action calls CheckCurrentRole with "LJ0035" and the PopedomType that matches it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;

namespace CALDARIO.Admin.SysSetting.Menu
{
    public class MenuManger : DataLayer.AdminBasePage 
    {
        private DataLayer.Content.MenuClass mc;
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected TextBox Title_Input;
        protected TextBox Url_Input;
        protected CheckBox rdMState;
        protected CheckBox rdlanguage;
        protected System.Web.UI.HtmlControls.HtmlTable PostButton;
        protected Button Button1;
        /// <summary>
        /// MId and CMD are field initialisers, so they are read from the query string when the page
        /// object is built, before Page_Load runs. MId is passed as not required and CMD as
        /// required.
        /// </summary>
        private int MId = (int)Common.sink("MId",MethodType.QueryString,10,(int)DataRequired.NoRequired, DataType.Int32);
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);
        protected void Page_Load(object sender, EventArgs e)
        {
            // Browse rights are checked on every request, including postbacks. The Add, Edit and
            // Delete checks happen later, in the handlers that change data.
            CheckCurrentRole("LJ0035", PopedomType.Browse);
            mc = new DataLayer.Content.MenuClass();
            if (!this.IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {
            // The form is filled before the switch in every mode, so New starts from whatever
            // GetMenuClassEntity returns for MId.
            MenuClassEntity mce = mc.GetMenuClassEntity(MId);
            OnStartData(mce);
            // A CMD value that matches no case leaves the filled form on screen with no extra
            // buttons.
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

                    // Deletion runs only on the first load and only when DeletePosted returns
                    // true. DelData then checks Delete rights itself.
                    if (DeletePosted()) DelData(MId);
                    break;
            }
        }
        /// <summary>
        /// 添加修改删除按钮
        /// </summary>
        private void AddEditButton()
        {
            // The edit button links back to this page with CMD=Edit and the same MId, and it is
            // tagged with PopedomType.Edit for the HeadMenu control.
            DataLayer.WebControls.HeadMenuButtonItem sv = new DataLayer.WebControls.HeadMenuButtonItem();
            sv.ButtonPopedom = PopedomType.Edit;
            sv.ButtonName = "网站";
            sv.ButtonUrl = string.Format("?CMD=Edit&MId={0}", MId );
            HeadMenuWebControls1.ButtonList.Add(sv);
        }
        private void AddDeleteButton()
        {
            // Edit mode gets two buttons: a delete button tagged with Delete rights and a back
            // button to the List view of the same MId tagged with Browse rights.
            DataLayer.WebControls.HeadMenuButtonItem sv = new DataLayer.WebControls.HeadMenuButtonItem();
            sv.ButtonPopedom = PopedomType.Delete;
            sv.ButtonName = "网站";
            sv.ButtonUrlType = UrlType.JavaScript;
            // The delete URL is wrapped in a client DelData('...') call and marked
            // UrlType.JavaScript, so it is handed over as script text rather than as a plain link.
            sv.ButtonUrl = string.Format("DelData('?CMD=Delete&MId={0}')",  MId);
            HeadMenuWebControls1.ButtonList.Add(sv);


            DataLayer.WebControls.HeadMenuButtonItem sv_Back = new DataLayer.WebControls.HeadMenuButtonItem();
            sv_Back.ButtonPopedom = PopedomType.Browse;
            sv_Back.ButtonIcon = "back.gif";
            sv_Back.ButtonName = "返回";
            sv_Back.ButtonUrl = string.Format("?CMD=List&MId={0}",  MId);
            HeadMenuWebControls1.ButtonList.Add(sv_Back);
        }
        /// <summary>
        /// Copies the entry into the form. The language box is checked only when Mlanguage equals
        /// Language.Font, and the state box only when MState is exactly 1, so any other stored
        /// value shows as unchecked.
        /// </summary>
        private void OnStartData(MenuClassEntity mce)
        {
            this.Title_Input.Text = mce.Title;
            this.Url_Input.Text = mce.Url;
            this.rdlanguage.Checked = mce.Mlanguage == (int)Language.Font;
            this.rdMState.Checked = mce.MState == 1;
        }
        /// <summary>
        /// Reloads the stored entry for MId, overwrites its fields from the posted form, then
        /// branches on CMD. Any CMD other than New or Edit only shows an error message and saves
        /// nothing.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            MenuClassEntity mce = mc.GetMenuClassEntity(MId);
            // The title is read from the posted form under the TextBox's UniqueID, with 200 as the
            // length argument and marked required. The URL is read the same way but marked not
            // required.
            mce.Title = (string)Common.sink(this.Title_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            mce.Url = (string)Common.sink(this.Url_Input.UniqueID, MethodType.Form,200,(int)DataRequired.NoRequired, DataType.String);
            // The check boxes map back to stored values: checked language gives Language.Font and
            // unchecked gives Language.En; checked state gives 1 and unchecked gives 0.
            mce.Mlanguage = this.rdlanguage.Checked ? (int)Language.Font : (int)Language.En;
            mce.MState = this.rdMState.Checked ? 1 : 0;
            if (CMD == "New")
            {
                CheckCurrentRole("LJ0035", PopedomType.Add);
                // A new entry gets Mtype 0 and the Insert action, and the loaded entity object is
                // reused as the record to insert.
                mce.Mtype = 0;
                mce.DataTable_Action_ = DataTable_Action.Insert;
                mc.RUD_MenuClassEntity(mce);
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Information, Common.GetHomeBaseUrl("MenuList.aspx"));
            }
            else if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0035", PopedomType.Edit);
                mce.DataTable_Action_ = DataTable_Action.Update;
                // ID is set from MId so that the Update targets the row named in the query string.
                mce.ID = MId;
                mc.RUD_MenuClassEntity(mce);
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Information, Common.GetHomeBaseUrl("MenuList.aspx"));

            }
            else
            {
                DataLayer.EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("MenuList.aspx"));
            }
           
           
        }
        private void DelData(int id)
        {
            // Delete rights are checked before anything else. A fresh entity carrying only the MId
            // field as ID and the Delete action is sent. The success message appears only when
            // RUD_MenuClassEntity returns a positive count; zero or less leaves the page silent.
            CheckCurrentRole("LJ0035", PopedomType.Delete);
            int result = 0;
            MenuClassEntity mce = new MenuClassEntity();
            mce.ID = MId;
            mce.DataTable_Action_ = DataTable_Action.Delete;
            result = mc.RUD_MenuClassEntity(mce);
            if (result > 0)
            {
                DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Information, Common.GetHomeBaseUrl("MenuList.aspx"));
            }
        }
        
    }
}
