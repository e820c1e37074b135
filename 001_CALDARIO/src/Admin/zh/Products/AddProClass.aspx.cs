/*
 * Adds a product category under the parent named by the ProClassID query string, with 0 meaning
 * the top level. On first load OnStart fills a hidden field, the parent name and a breadcrumb. On
 * submit Button1_Click reads the parent back from that hidden field and loads the parent entity.
 * It derives the new row's depth, order and path from the parent, inserts the row and raises the
 * parent's child count.
 */
namespace CALDARIO.Admin.zh.Products
{
    using System;
    using System.Web.UI;
    using DataLayer;
    using DataLayer.Components;
    using DataLayer.Content;
    using DataLayer.WebControls;
    public class AddProClass : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected System.Web.UI.WebControls.Label CatListTitle;
        protected System.Web.UI.HtmlControls.HtmlTableRow TopTr;
        protected System.Web.UI.WebControls.HiddenField HFClassID;
        protected System.Web.UI.WebControls.TextBox ClassParentName;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr2;
        protected System.Web.UI.WebControls.TextBox ClassName_Input;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr3;
        protected System.Web.UI.WebControls.TextBox ClassTpath_Input;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr4;
        protected System.Web.UI.WebControls.TextBox ClassKey_Input;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr5;
        protected System.Web.UI.WebControls.TextBox ClassDescp_Input;
        protected System.Web.UI.HtmlControls.HtmlTableRow SubmitTr;
        protected System.Web.UI.WebControls.Button Button1;
        /// <summary>
        /// Parent category from the query string; 0 stands for the top level.
        /// </summary>
        private int ProClassID = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            ProClassID = (int)Common.sink("ProClassID", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32);
            pc = new ProClass();
            // The back button is added on every request, postbacks included, not only on the first
            // load.
            BindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }

        }
         ProClass pc;
        private void BindButton()
        {
            HeadMenuButtonItem hmbi = new HeadMenuButtonItem();
            hmbi.ButtonIcon = "back.gif";
            hmbi.ButtonName = "返回";
            hmbi.ButtonPopedom = PopedomType.Browse;
            hmbi.ButtonUrl = "AdminProClass.aspx";
            HeadMenuWebControls1.ButtonList.Add(hmbi);
        }
        private void OnStart()
        {
            // With no parent the hidden field holds 0 and the parent box shows the root list
            // label; otherwise it holds the parent's ID and title.
            if (ProClassID == 0)
            {
                HFClassID.Value = "0";
                ClassParentName.Text = "产品分类列表";
            }
            else
            {
                HFClassID.Value = ProClassID.ToString();
                ClassParentName.Text = pc.GetProClassTitle(ProClassID);
            }
            // The breadcrumb is a root link followed by the title path GetProClassTitlePath builds
            // for the parent, with links using the ProClassID query key.
            CatListTitle.Text = string.Format("<a href='AdminProClass.aspx'>分类列表</a>{0}", pc.GetProClassTitlePath(ProClassID, "AdminProClass.aspx?ProClassID"));
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0011", PopedomType.Add);//权限检查
            int total = 0;
            int ParentID = 0;
            // The parent is read from the hidden field set in OnStart, so it survives the
            // postback; a value that is not a number leaves ParentID at 0.
            int.TryParse(HFClassID.Value, out ParentID);
            // The parent's entity is reused as the new record, so any field not overwritten below
            // carries over from the parent.
            ProClassEntity it = pc.GetProClassEntity(ParentID);
            it.ClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            // An ID of 0 means no parent row. The new class then gets depth 1, an order after
            // every existing class (total count plus one) and a path of a single timestamp between
            // commas.
            if (it.ID == 0)
            {
                it.ClassLeaf = 1;
                pc.GetProClassList(new QueryParam(), ref total);
                it.ClassOrder = total + 1;
                // The timestamp to ten-thousandths of a second is the path segment, so segment T
                // gives ",T,".
                it.ClassPath = string.Format(",{0},", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            else
            {
                // Under a parent, depth is the parent's plus one and order is the parent's child
                // count plus one. The copied child count is reset for the new node, and the path
                // gains a segment, so ",A," becomes ",A,B,". Every descendant's path therefore
                // starts with its ancestors'.
                it.ClassLeaf = it.ClassLeaf + 1;
                it.ClassOrder = it.ClassChildCount + 1;
                it.ClassChildCount = 0;
                it.ClassParentId =ParentID;
                it.ClassPath = it.ClassPath + DateTime.Now.ToString("yyyyMMddHHmmssffff")+",";
            }
            it.ClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);
            it.ClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            it.ClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            it.DataTable_Action_ = DataTable_Action.Insert;
            pc.RUD_ProClassEntity(it);
            // After the insert the parent's ClassChildCount rises by one in the database, and that
            // count sets the next sibling's ClassOrder.
            pc.UpdateProClass("ClassChildCount=ClassChildCount+1", string.Format("ID={0}", ParentID));
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("增加产品分类({0})成功!", it.ClassName), Icon_Type.Information, Common.GetHomeBaseUrl("AdminProClass.aspx"));
        }
    }
}
