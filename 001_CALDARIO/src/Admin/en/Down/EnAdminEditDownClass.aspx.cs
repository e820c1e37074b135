/*
 * Edits one English download category and deletes it together with its whole subtree. Page_Load
 * checks browse rights, creates the EnDownClass data object and adds the header buttons on every
 * request. On first load only, it runs OnStart, which fills the form and carries out a delete when
 * CMD asks for one. Button1_Click writes the edited fields back on postback. A delete removes the
 * descendants through DeleteCat first, then the row itself, then repairs the parent's child count
 * and renumbers the remaining siblings.
 */
namespace CALDARIO.Admin.en.Down
{
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using DataLayer;
    using DataLayer.Components;
    using DataLayer.Content;
    using DataLayer.WebControls;

    /// <summary>
    /// Admin page that shows one English download category for editing and, when posted with
    /// CMD=Delete and the delete token, removes it with all its descendants.
    /// </summary>
    public class AdminEditDownClass : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected HtmlTableRow Tr1;
        protected Label CatListTitle;
        protected HtmlTableRow TopTr;
        protected Label ClassParentName;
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
        /// 下载分类ID
        /// </summary>
        private int DownClassID = Common.sink<int>("DownClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        /// <summary>
        /// 操作类型
        /// </summary>
        private string CMD = Common.sink<string>("CMD", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.String);

        /// <summary>
        /// Created anew in Page_Load on every request, before BindButton, OnStart or Button1_Click
        /// use it.
        /// </summary>
        EnDownClass nc;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Browse right is enough to view the page; Edit and Delete rights are checked again in
            // the code paths that change data.
            this.CheckCurrentRole("LJ0007", PopedomType.Browse);
            nc = new EnDownClass();
            // Runs outside the IsPostBack check, so the header carries its buttons on postbacks
            // too.
            BindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void OnStart()
        {
            EnDownClassEntity en = nc.GetEnDownClassEntity(DownClassID);
            ClassName_Input.Text = en.EnClassName;
            // A parent ID of 0 marks a top-level category, which has no parent title to look up,
            // so the list's root label is shown instead.
            if (en.EnClassParentId == 0)
            {
                ClassParentName.Text = "<英文>下载分类列表";
            }
            else
            {
                ClassParentName.Text = nc.GetEnDownClassTitle(en.EnClassParentId);
            }
            ClassKey_Input.Text = en.EnClassKey;
            ClassTpath_Input.Text = en.EnClassTpath;
            ClassDescp_Input.Text = en.EnClassDescp;
            // Breadcrumb: a link back to the category list, followed by the title path that
            // GetEnDownClassTitlePath builds for this ID with the edit page's URL prefix.
            CatListTitle.Text = string.Format("<a href='EnAdminDownClass.aspx'>下载分类列表</a>{0}", nc.GetEnDownClassTitlePath(DownClassID, "EnAdminEditDownClass.aspx?DownClassID"));

            // Deletion happens on a POST with CMD=Delete and the delete token; the header button
            // posts to this URL through the page's DelData script.
            if (CMD == "Delete" && DeletePosted())
            {
                // Descendants are removed first through DeleteCat; the category's own row is then
                // deleted using the entity already loaded above.
                DeleteCat(DownClassID);
                en.DataTable_Action_ = DataTable_Action.Delete;
                nc.RUD_EnDownClassEntity(en);
                // Only a category with a parent has a child count and a sibling list to repair.
                if (en.EnClassParentId != 0)
                {
                    nc.UpdateEnDownClass("EnClassChildCount=EnClassChildCount-1", string.Format("ID = {0}", en.EnClassParentId));

                    // The remaining siblings are read in EnClassLeaf, EnClassOrder ascending order
                    // and renumbered from 1, so no gap is left; e.g. orders 1, 2, 4 left after
                    // deleting order 3 become 1, 2, 3.
                    int count = 0;
                    QueryParam qp = new QueryParam();
                    qp.Where = string.Format("Where EnClassParentId={0}", en.EnClassParentId);
                    qp.Orderfld = "EnClassLeaf,EnClassOrder";
                    qp.OrderType = (int)EnumHelper.OrderType.Asc;
                    List<EnDownClassEntity> ls = nc.GetEnDownClassList(qp, ref count);
                    int order = 1;
                    foreach (EnDownClassEntity item in ls)
                    {
                        nc.UpdateEnDownClass(string.Format("EnClassOrder={0}", order), string.Format("ID = {0}", item.ID));
                        order += 1;
                    }
                }
                // Reports success by naming the deleted category, with the category list as the
                // target URL.
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除分类({0})成功!", en.EnClassName), Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminDownClass.aspx"), Common.BuildJs);
            }
        }
        /// <summary>
        /// 按钮处理
        /// </summary>
        private void BindButton()
        {
            //删除按钮
            HeadMenuButtonItem dbutton = new HeadMenuButtonItem();
            // Tied to Delete permission; the URL is a JavaScript call, so a click runs DelData
            // with a query string carrying CMD=Delete and this page's ID.
            dbutton.ButtonPopedom = PopedomType.Delete;
            dbutton.ButtonUrl = string.Format("DelData('?CMD=Delete&DownClassID={0}')", DownClassID);
            dbutton.ButtonUrlType = UrlType.JavaScript;
            HeadMenuWebControls1.ButtonList.Add(dbutton);

            //返回按钮
            HeadMenuButtonItem backbutton = new HeadMenuButtonItem();
            // Plain link back to the category list, needing only browse right.
            backbutton.ButtonIcon = "back.gif";
            backbutton.ButtonName = "返回";
            backbutton.ButtonPopedom = PopedomType.Browse;
            backbutton.ButtonUrl = "EnAdminDownClass.aspx";
            HeadMenuWebControls1.ButtonList.Add(backbutton);
        }
        /// <summary>
        /// 更改数据
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Edit right is checked before anything is read or written.
            this.CheckCurrentRole("LJ0007", PopedomType.Edit);
            // The entity is reloaded by ID, so fields that are not on the form keep their stored
            // values and only the four form fields are overwritten.
            EnDownClassEntity en = nc.GetEnDownClassEntity(DownClassID);
            // The name (up to 50 characters) is required; the other three fields are optional and
            // allow up to 500 characters.
            en.EnClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            en.EnClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            en.EnClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            en.EnClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            // The action flag decides what RUD_EnDownClassEntity does; the same call deletes
            // elsewhere in this page.
            en.DataTable_Action_ = DataTable_Action.Update;
            nc.RUD_EnDownClassEntity(en);
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("修改下载分类ID({0})成功!", en.ID), Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminDownClass.aspx"));
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="DownClassID"></param>
        private void DeleteCat(int DownClassID)
        {
            // Checked on each recursive call, so a user without Delete right stops before any
            // child is removed.
            this.CheckCurrentRole("LJ0007", PopedomType.Delete);
            //遍历子节点
            int count = 0;
            QueryParam qp = new QueryParam();
            qp.Where = string.Format("Where EnClassParentId={0}", DownClassID);
            List<EnDownClassEntity> lsen = nc.GetEnDownClassList(qp, ref count);
            foreach (EnDownClassEntity EnDownClassEntityItem in lsen)
            {
                // Each child is deleted before its own children are looked up. The lookup uses
                // EnClassParentId, so grandchildren are still found after their parent's row is
                // gone. Recursion ends at a category with no children; e.g. deleting 3, whose
                // child is 8, whose child is 12, removes 8 and then 12.
                EnDownClassEntityItem.DataTable_Action_ = DataTable_Action.Delete;
                nc.RUD_EnDownClassEntity(EnDownClassEntityItem);
                DeleteCat(EnDownClassEntityItem.ID);
            }
        }
    }
}
