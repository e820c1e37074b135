/*
 * Adds a news category, either under the parent named by the NewClassID query value or at top
 * level when that value is 0. On first load the parent id goes into the HFClassID hidden field, so
 * the postback reads the parent from the posted form. Button1_Click loads the parent entity and
 * turns that same object into the new category. It derives the level, order and path from the
 * parent, inserts the record and then raises the parent's child count.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataLayer.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Admin.zh.New
{
    public class AddNewClass : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected HtmlTableRow Tr1;
        protected Label CatListTitle;
        protected HtmlTableRow TopTr;
        protected HiddenField HFClassID;
        protected TextBox ClassParentName;
        protected HtmlTableRow Tr2;
        protected TextBox ClassName_Input;
        protected HtmlTableRow Tr3;
        protected TextBox ClassTpath_Input;
        protected HtmlTableRow Tr4;
        protected TextBox ClassKey_Input;
        protected HtmlTableRow Tr5;
        protected TextBox ClassDescp_Input;
        protected HtmlTableRow SubmitTr;
        protected Button Button1;

        /// <summary>
        /// 0 selects the top-level branch in OnStart.
        /// </summary>
        private int NewClassID = 0;

        private NewClass nc;
        protected void Page_Load(object sender, EventArgs e)
        {
            NewClassID = (int)Common.sink("NewClassID", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32);
            this.nc = new NewClass();
            BindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }
        /// <summary>
        /// Runs on every request. It adds a back button to AdminNewClass.aspx that needs only
        /// Browse permission.
        /// </summary>
        private void BindButton()
        {
            HeadMenuButtonItem hm = new HeadMenuButtonItem();
            hm.ButtonIcon = "back.gif";
            hm.ButtonName = "返回";
            hm.ButtonPopedom = PopedomType.Browse;
            hm.ButtonUrl = "AdminNewClass.aspx";
            this.HeadMenuWebControls1.ButtonList.Add(hm);
        }
        /// <summary>
        /// Fills the parent fields and builds a breadcrumb that starts with a link to the category
        /// list, followed by the title path for NewClassID.
        /// </summary>
        private void OnStart()
        {
            if (NewClassID == 0)
            {
                this.HFClassID.Value = "0";
                this.ClassParentName.Text = "新闻分类列表";
            }
            else
            {
                this.HFClassID.Value = NewClassID.ToString();
                this.ClassParentName.Text = nc.GetNewClassTitle(NewClassID);
            }

            //绑定上级
            CatListTitle.Text = string.Format("<a href='AdminNewClass.aspx'>分类列表</a>{0}", nc.GetNewClassTitlePath(NewClassID, "AdminNewClass.aspx?NewClassId"));
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            base.CheckCurrentRole("LJ0001", PopedomType.Add);
            int ClassParentID = 0;
            //父ID
            int.TryParse(this.HFClassID.Value, out ClassParentID);
            int total = 0;
            // The loaded parent is reused as the new record. The branch below treats an entity
            // whose ID is 0 as having no parent.
            NewClassEntity ne = nc.GetNewClassEntity(ClassParentID);
            ne.ClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            if (ne.ID == 0)
            {
                // A top-level category gets level 1 and an order one past the current category
                // total, using only the count from GetNewClassList. Its path is a timestamp in the
                // form ",yyyyMMddHHmmssffff,".
                ne.ClassLeaf = 1;
                nc.GetNewClassList(new QueryParam(), ref total);
                ne.ClassOrder = total + 1;
                ne.ClassPath = string.Format(",{0},", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            else
            {
                // A child gets the parent's level plus 1, and an order one past the parent's child
                // count: a parent with 2 children gives 3. ChildCount is reset because the object
                // now stands for the new category. The path appends a timestamp and a comma, so
                // ",A," becomes ",A,B,".
                ne.ClassLeaf = ne.ClassLeaf + 1;
                ne.ClassOrder = ne.ClassChildCount + 1;
                ne.ClassChildCount = 0;
                ne.ClassParentId = ClassParentID;
                ne.ClassPath = string.Format("{0}{1},", ne.ClassPath, DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            ne.ClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);
            ne.ClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            ne.ClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            ne.DataTable_Action_ = DataTable_Action.Insert;
            nc.RUD_NewClassEntity(ne);
            // The parent's child count is raised by one. For a top-level add the condition is
            // ID=0.
            nc.UpdateNewClass("ClassChildCount=ClassChildCount+1", string.Format("ID={0}", ClassParentID));
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("增加新闻分类({0})成功!", ne.ClassName), Icon_Type.Information, Common.GetHomeBaseUrl("AdminNewClass.aspx"));

        }
    }
}
