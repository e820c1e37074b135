/*
 * Edits or deletes an English news class. EnNewClassID and CMD are read from the query string when
 * the page object is built. On the first request, OnStart fills the form from the stored entity.
 * When CMD is Delete and DeletePosted() returns true, OnStart also removes the class and its
 * descendants through the recursive DeleteCat, lowers the parent's child count and renumbers the
 * remaining siblings. Button1_Click writes the edited fields back onto the same entity with an
 * update.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.en.New

{
    public class EnAdminEditNewClass : AdminBasePage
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
        /// Field initializers run when the page instance is created, before Page_Load, so both
        /// values are ready for BindButton and OnStart.
        /// </summary>
        private int EnNewClassID = Common.sink<int>("EnNewClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        private string CMD = Common.sink<string>("CMD", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.String);
        /// <summary>
        /// Created in Page_Load on every request and shared by all handlers.
        /// </summary>
        EnNewClass nc;

        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new EnNewClass();
            BindButton();
            //更改当前信息
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }
        /// <summary>
        /// 添加状态的时候初始化方法
        /// </summary>
        /// 
        private void OnStart()
        {
            // The same entity serves both for display and, in the delete branch, for removal.
            EnNewClassEntity n = nc.GetEnNewClassEntity(EnNewClassID);
            ClassName_Input.Text = n.EnClassName;
            //得到父类名称
            int totalCount;
            // A parent ID of 0 marks a top-level class, which shows the list title instead of a
            // parent name.
            if (n.EnClassParentId == 0) ClassParentName.Text = "新闻分类列表"; else ClassParentName.Text = nc.GetEnNewClassTitle(n.EnClassParentId);
            //关键词
            ClassKey_Input.Text = n.EnClassKey;
            //Tpath
            ClassTpath_Input.Text = n.EnClassTpath;
            //描述
            ClassDescp_Input.Text = n.EnClassDescp;
            //列出链接
            this.CatListTitle.Text = string.Format("<a href='EnAdminNewClass.aspx'>NewsClassTable</a>{0}", nc.GetEnNewClassTitlePath(EnNewClassID, "EnAdminEditNewClass.aspx?EnNewClassID"));

            // Deletion runs inside OnStart, so it happens only on a non-postback request reached
            // through the delete button's URL.
            if (CMD == "Delete" && DeletePosted())
            {
                // Descendants are removed first, while the class's own row still exists.
                DeleteCat(EnNewClassID);
                n.DataTable_Action_ = DataTable_Action.Delete;
                nc.RUD_EnNewClassEntity(n);
                // Top-level classes have no parent row to adjust, so the child count and sibling
                // order updates are skipped.
                if (n.EnClassParentId != 0)
                {
                    nc.UpdateEnNewClass("EnClassChildCount=EnClassChildCount-1", string.Format("ID = {0}", n.EnClassParentId));

                    //更新同级分类的顺序号
                    totalCount = 0;
                    QueryParam qp = new QueryParam();
                    //EnClassParentId
                    qp.Where = String.Format("Where EnClassParentId={0}", n.EnClassParentId);
                    // Siblings are sorted by level and then by their current order, so renumbering
                    // keeps their relative positions.
                    qp.Orderfld = "EnClassLeaf,EnClassOrder";
                    qp.OrderType = (int)EnumHelper.OrderType.Asc;
                    List<EnNewClassEntity> nlist = nc.GetEnNewClassList(qp, ref totalCount);
                    // Renumbering starts at 1 and closes the gap left by the deleted class; for
                    // example, orders 1, 3, 4 become 1, 2, 3.
                    int count = 1;

                    foreach (EnNewClassEntity sibling in nlist)
                    {
                        nc.UpdateEnNewClass(string.Format("EnClassOrder={0}", count), string.Format("ID={0}", sibling.ID));
                        count++;
                    }
                }
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除分类({0})成功!", n.EnClassName), Icon_Type.Information, Common.GetHomeBaseUrl("EnAdminNewClass.aspx"), Common.BuildJs);
            }
        }
        /// <summary>
        /// 绑定按钮
        /// </summary>
        /// 
        private void BindButton()
        {
            //删除按钮
            HeadMenuButtonItem btn;
            btn = new HeadMenuButtonItem();
            btn.ButtonPopedom = PopedomType.Delete;
            // The URL is a JavaScript call that passes the delete query string. The request it
            // leads to is handled by the delete branch in OnStart.
            btn.ButtonUrl = string.Format("DelData('?CMD=Delete&EnNewClassID={0}')", EnNewClassID);
            btn.ButtonUrlType = UrlType.JavaScript;
            HeadMenuWebControls1.ButtonList.Add(btn);

            //返回按钮
            btn = new HeadMenuButtonItem();
            btn.ButtonIcon = "back.gif";
            btn.ButtonName = "返回";
            btn.ButtonPopedom = PopedomType.Edit;
            btn.ButtonUrl = string.Format("EnAdminNewClass.aspx?EnNewClassID={0}", EnNewClassID);
            HeadMenuWebControls1.ButtonList.Add(btn);
        }
        /// <summary>
        /// 更新类别信息
        /// </summary>
        /// 
        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0002", PopedomType.Add);
            // Reloads the entity so that fields not on the form keep their stored values when the
            // update is written.
            EnNewClassEntity n = nc.GetEnNewClassEntity(EnNewClassID);
            n.EnClassName = Common.sink<string>(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            n.EnClassTpath = Common.sink<string>(ClassTpath_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            n.EnClassKey = Common.sink<string>(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            n.EnClassDescp = Common.sink<string>(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            // The class's ID, parent, level, order and path keep their loaded values; only the
            // four form fields change.
            n.DataTable_Action_ = DataTable_Action.Update;
            nc.RUD_EnNewClassEntity(n);
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("ID({0})成功!", n.ID), Icon_Type.Information, Common.GetHomeBaseUrl(string.Format("EnAdminNewClass.aspx?EnNewClassID={0}", EnNewClassID)));
        }
        /// <summary>
        /// 删除该级别
        /// </summary>
        /// 
        private void DeleteCat(int EnNewClassID)
        {
            // Removes every descendant of the given class, depth first. Each direct child is
            // deleted, then its own children are handled by a recursive call with the child's ID,
            // which is still held in memory after its row is gone. The class passed in is not
            // deleted here, and the Delete permission is checked again at every level of the
            // recursion.
            CheckCurrentRole("LJ0002", PopedomType.Delete);
            int totalCount = 0;
            QueryParam qp = new QueryParam();
            // Selects only direct children; deeper levels are reached through the recursion.
            qp.Where = string.Format("Where EnClassParentId={0}", EnNewClassID);
            List<EnNewClassEntity> nlist = nc.GetEnNewClassList(qp, ref totalCount);
            foreach (EnNewClassEntity child in nlist)
            {
                child.DataTable_Action_ = DataTable_Action.Delete;
                nc.RUD_EnNewClassEntity(child);
                DeleteCat(child.ID);
            }
        }
    }
}
