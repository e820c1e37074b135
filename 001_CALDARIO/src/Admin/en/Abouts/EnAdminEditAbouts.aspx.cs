/*
 * Admin page that shows, creates, edits or deletes one English "about" record. The record and the
 * mode come from the IDX and CMD query-string values, which are read when the page object is
 * built. On every request Page_Load checks browse rights for LJ0021, adds a back button and
 * creates the EnAbouts data object. Only the first request runs OnStart, which loads the record
 * into the form and then branches on CMD. Saving happens in Button1_Click on postback, where CMD
 * again picks insert or update, each behind its own permission check.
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
using DataLayer.WebControls;
using DataLayer.Content;


namespace CALDARIO.Admin.en.Abouts
{
    public class EnAdminEditAbouts : AdminBasePage 
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected HtmlTableRow Tr2;
        protected TextBox Title_Input;
        protected HtmlTableRow Tr3;
        protected TextBox Template_Input;
        protected HtmlTableRow Tr4;
        protected TextBox AddDate_Input;
        protected HtmlTableRow Tr5;
        protected FredCK.FCKeditorV2.FCKeditor AContent_Iput;
        protected HtmlTableRow SubmitTr;
        protected Button Button1;

        //传递参数分类ID
        private int AboutID = (int)Common.sink("IDX", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32);

        //操作类型
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.String);

        //英文简介对象
        private EnAbouts ab;

        /*---------页面开始初始化---------*/
        protected void Page_Load(object sender, EventArgs e)
        {
            //检查是否有LJ0021的权限
            CheckCurrentRole("LJ0021", PopedomType.Browse);
        

            //初始化按钮
            

            //返回
            HeadMenuButtonItem backButton = new HeadMenuButtonItem();   
            backButton.ButtonIcon = "back.gif";
            backButton.ButtonName = "返回";
            backButton.ButtonPopedom = PopedomType.Browse;
            backButton.ButtonUrl = "EnAdminAbouts.aspx?IDX={0}";
            HeadMenuWebControls1.ButtonList.Add(backButton);



            // ab is rebuilt on every request, postbacks included, and must exist before OnStart or
            // Button1_Click call it.
            ab = new EnAbouts();


            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }

        
        //绑定查看的按钮
        private void BindLookButton()
        {
            HeadMenuButtonItem editButton = new HeadMenuButtonItem();
            editButton.ButtonPopedom = PopedomType.Edit;
            editButton.ButtonName = "修改";
            // For record 5 this gives "EnAdminEditAbouts.aspx?IDX=5&CMD=Edit", so the view reloads
            // the same page in edit mode; the button needs Edit permission.
            editButton.ButtonUrl = string.Format("EnAdminEditAbouts.aspx?IDX={0}&CMD=Edit", AboutID);
            HeadMenuWebControls1.ButtonList.Add(editButton);

        }

        //绑定修改的按钮
        private void BindEditButton()
        {
            HeadMenuButtonItem del = new HeadMenuButtonItem();
            del.ButtonPopedom = PopedomType.Delete;
            // The URL is a script call such as DelData('?CMD=Delete&IDX=5') for record 5, and
            // UrlType.JavaScript marks it as script rather than a link; the button needs Delete
            // permission.
            del.ButtonUrl = string.Format("DelData('?CMD=Delete&IDX={0}')",AboutID);
            del.ButtonUrlType = UrlType.JavaScript;
            HeadMenuWebControls1.ButtonList.Add(del);
        }


        /// <summary>
        /// 打开页面后初始化的状态
        /// </summary>
        private void OnStart()
        {
            // The record is loaded before CMD is examined, so every mode fills the form from
            // GetEnAboutsEntity(AboutID), New included; Delete also uses the loaded title in its
            // success message.
            EnAboutsEntity ce = ab.GetEnAboutsEntity(AboutID);

            //重新绑定公司的数据
            Title_Input.Text = ce.EnTitle;
            AContent_Iput.Value = ce.EnContent;
            Template_Input.Text = ce.EnTemplate;
            AddDate_Input.Text = Common.formatDate(ce.EnAddDate);

            // List mode is view-only: only the edit button is added and the submit row is hidden.
            if (CMD == "List")
            {
                BindLookButton();
                //隐藏提交的按钮
                SubmitTr.Visible = false;
                return;
            }

            // New adds no buttons; the filled form is later posted to Button1_Click as an insert.
            if (CMD == "New")
            {
                return;
            }
            if (CMD=="Edit")
            {
                BindEditButton();
              
            }
            else if (CMD == "Delete")
            {
                // Deletion goes ahead only when the inherited DeletePosted returns true; otherwise
                // OnStart just returns with the form filled.
                if (!DeletePosted()) return;
                DeleteCat(AboutID);
                EventMessage.MessageBox((int)MessageType.Information, "操作成功", string.Format("删除分类({0})成功!", ce.EnTitle), Icon_Type.Ask, Common.GetHomeBaseUrl("AdminAbouts.aspx"),Common.BuildJs);
            }
            else
            {
                // Any CMD other than List, New, Edit or Delete ends here with an error message
                // linking to AdminAbouts.aspx.
                EventMessage.MessageBox((int)MessageType.Information, "错误", "没有这个指令!", Icon_Type.Ask, Common.GetHomeBaseUrl("AdminAbouts.aspx"), Common.BuildJs);
            }
        }

        /*----------添加修改事件----------*/
        protected void Button1_Click(object sender, EventArgs e)
        {
             //获取公司简介的记录数
            int count = 0;
            // The list query is run only for its total count, which becomes the sort position of a
            // new record: with 3 existing records the new one gets EnOrderBy 4.
            ab.GetEnAboutsList(new DataLayer.Components.QueryParam(), out count);

            //初始化实体
            EnAboutsEntity ce = ab.GetEnAboutsEntity(AboutID);

            //获取数据
            ce.EnContent = AContent_Iput.Value;
            // Values are read back from the posted form by each control's UniqueID through
            // Common.sink, limited to 255; date and title are required, the template is not.
            ce.EnAddDate = (DateTime)Common.sink(AddDate_Input.UniqueID, MethodType.Form, 255, (int)DataRequired.Required, DataType.DateTime);
            ce.EnTitle = (string)Common.sink(Title_Input.UniqueID, MethodType.Form, 255, (int)DataRequired.Required, DataType.String);
            ce.EnTemplate = (string)Common.sink(Template_Input.UniqueID, MethodType.Form, 255, (int)DataRequired.NoRequired, DataType.String);
            //执行SQL命令
            if (CMD == "New")
            {

                //检查是否有LJ0021的权限
                CheckCurrentRole("LJ0021", PopedomType.Add);


                //排序
                ce.EnOrderBy = count + 1;

                // Insert uses the entity loaded for AboutID, with its fields overwritten by the
                // form values above.
                ce.DataTable_Action_ = DataTable_Action.Insert;
                //进行添加
                ab.RUD_EnAboutsEntity(ce);

                //跳转
                EventMessage.MessageBox((int)MessageType.Information, "添加成功", string.Format("添加({0})成功!", ce.ID), Icon_Type.Ask, Common.GetHomeBaseUrl("EnAdminAbouts.aspx"));
            }



            // This is a separate if, not else-if; a CMD other than New or Edit saves nothing on
            // submit.
            if (CMD == "Edit")
            {

                //检查是否有LJ0021的权限
                CheckCurrentRole("LJ0021", PopedomType.Edit);

                ce.DataTable_Action_ = DataTable_Action.Update;
                //进行修改
                ab.RUD_EnAboutsEntity(ce);

                //跳转
                EventMessage.MessageBox((int)MessageType.Information, "修改成功", string.Format("修改({0})成功!", ce.ID), Icon_Type.Ask, Common.GetHomeBaseUrl("EnAdminAbouts.aspx"));
            }



        }

        //删除分类
        private void DeleteCat(int AboutsID)
        {

            //检查是否有LJ0021的权限
            CheckCurrentRole("LJ0021", PopedomType.Delete);

            int IsOk = 0;


            // A fresh entity carrying only the ID and the Delete action is what the delete call
            // receives.
            EnAboutsEntity e = new EnAboutsEntity();
            e.ID = AboutsID;
            e.DataTable_Action_ = DataTable_Action.Delete;

            IsOk = ab.RUD_EnAboutsEntity(e);

            // Only a return of exactly 1 counts as success; any other value shows the failure
            // message.
            if (IsOk == 1)
            {
                EventMessage.MessageBox((int)MessageType.Information, "删除成功", string.Format("删除({0})成功!", AboutsID), Icon_Type.Ask, Common.GetHomeBaseUrl("EnAdminAbouts.aspx"));
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Error, "删除失败", string.Format("删除({0})失败!", AboutsID), Icon_Type.Ask, Common.GetHomeBaseUrl("EnAdminAbouts.aspx"));
            }

        }
    }
}
