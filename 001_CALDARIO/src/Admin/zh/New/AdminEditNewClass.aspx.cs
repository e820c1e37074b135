/*
 * Edits one news class taken from the NewClassID query value, or deletes it along with its whole
 * subtree. On the first load OnStart fills the form and the breadcrumb path. When CMD is Delete
 * and DeletePosted() returns true, it instead removes all descendants through the recursive
 * DeleteCat and then the class itself. If the class had a parent, it then decrements the parent's
 * child count and renumbers the remaining siblings. Button1_Click saves the edited text fields
 * onto a freshly loaded entity.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using DataLayer.Content;
using DataLayer.WebControls;
using DataLayer;
using DataLayer.Components;

namespace CALDARIO.Admin.zh.New
{
    public partial class AdminEditNewClass : AdminBasePage
    {
        NewClass nc;
        /// <summary>
        /// NewClassID is required while CMD may be absent, and both stay fixed for the whole
        /// request.
        /// </summary>
        private int NewClassID = Common.sink<int>("NewClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        private string CMD = Common.sink<string>("CMD", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.String);
        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new NewClass();
            BindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }
        private void OnStart()
        {
            NewClassEntity m = nc.GetNewClassEntity(NewClassID);
            ClassName_Input.Text = m.ClassName;
            // A parent id of 0 marks a top-level class, which is shown under the list's own title.
            if (m.ClassParentId == 0)
                ClassParentName.Text = "新闻分类列表";
            else
                ClassParentName.Text = nc.GetNewClassTitle(m.ClassParentId);
            ClassKey_Input.Text = m.ClassKey;
            ClassTpath_Input.Text = m.ClassTpath;
            ClassDescp_Input.Text = m.ClassDescp;
            CatListTitle.Text = string.Format("<a href='AdminNewClass.aspx'>新闻分类列表</a>{0}", nc.GetNewClassTitlePath(NewClassID, "AdminEditNewClass.aspx?NewClassId"));
            // Deletion runs from the first-load path, so it happens on the request carrying
            // CMD=Delete that the header's DelData button issues.
            if (CMD == "Delete" && DeletePosted())
            {
                // Descendants are removed first, and the class's own entity m is deleted right
                // after.
                DeleteCat(NewClassID);
                m.DataTable_Action_ = DataTable_Action.Delete;
                nc.RUD_NewClassEntity(m);
                if(m.ClassParentId!=0)
                {
                    // Keeps the parent's stored child count in step with the one direct child
                    // removed here.
                    nc.UpdateNewClass("ClassChildCount=ClassChildCount-1", String.Format("ID = {0}", m.ClassParentId));
                    int total = 0;
                    QueryParam PagerParam = new QueryParam();
                    // The remaining siblings are read ordered by ClassLeaf then ClassOrder and
                    // renumbered from 1 with no gaps; for example, orders 1, 3, 4 become 1, 2, 3.
                    PagerParam.Where = string.Format("Where ClassParentId={0}", m.ClassParentId);
                    PagerParam.Orderfld = "ClassLeaf,ClassOrder";
                    PagerParam.OrderType = (int)EnumHelper.OrderType.Asc;
                    List<NewClassEntity> list = nc.GetNewClassList(PagerParam, ref total);
                    int j = 1;
                    foreach (NewClassEntity mi in list)
                    {
                        nc.UpdateNewClass(string.Format("ClassOrder={0}", j), string.Format("ID = {0}", mi.ID));
                        j++;
                    }
                }
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除分类({0})成功!", m.ClassName), Icon_Type.Success, Common.GetHomeBaseUrl("AdminNewClass.aspx"), Common.BuildJs);
            }
        }

        private void BindButton()
        {
            HeadMenuButtonItem MyButton = new HeadMenuButtonItem();
            MyButton.ButtonPopedom = PopedomType.Delete;
            // With UrlType.JavaScript this button calls DelData with the delete query for this
            // class.
            MyButton.ButtonUrl = string.Format("DelData('?CMD=Delete&NewClassID={0}')", NewClassID);
            MyButton.ButtonUrlType = UrlType.JavaScript;
            HeadMenuWebControls1.ButtonList.Add(MyButton);
            HeadMenuButtonItem MyButton1 = new HeadMenuButtonItem();
            MyButton1.ButtonIcon = "back.gif";
            MyButton1.ButtonName = "返回";
            MyButton1.ButtonPopedom = PopedomType.Browse;
            MyButton1.ButtonUrl = "AdminNewClass.aspx";
            HeadMenuWebControls1.ButtonList.Add(MyButton1);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0001", PopedomType.Edit);
            NewClassEntity m = nc.GetNewClassEntity(NewClassID);
            // Each value is read from the posted form by the control's UniqueID with a length cap:
            // the name is required and at most 50, and the other three are optional and at most
            // 500.
            m.ClassName = Common.sink<string>(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            m.ClassTpath = Common.sink<string>(ClassTpath_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            m.ClassKey = Common.sink<string>(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            m.ClassDescp = Common.sink<string>(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            m.DataTable_Action_ = DataTable_Action.Update;
            nc.RUD_NewClassEntity(m);
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("修改新闻分类ID({0})成功!", m.ID), Icon_Type.Success, Common.GetHomeBaseUrl("AdminNewClass.aspx"));
        }

        /// <summary>
        /// 删除子栏目
        /// </summary>
        /// <param name="NewClassID">要删除其子栏目的栏目id</param>
        private void DeleteCat(int NewClassID)
        {
            // The Delete right is checked on each recursive call, so every level of the subtree
            // requires it.
            CheckCurrentRole("LJ0001", PopedomType.Delete);
            int total = 0;
            QueryParam param = new QueryParam();
            param.Where = string.Format("Where ClassParentId={0}", NewClassID);
            List<NewClassEntity> list = nc.GetNewClassList(param, ref total);
            // A null list ends this branch without deleting anything.
            if (list != null)
            {
                foreach (NewClassEntity model in list)
                {
                    model.DataTable_Action_ = DataTable_Action.Delete;
                    nc.RUD_NewClassEntity(model);
                    // Each child is deleted before its own children, depth first, and the
                    // recursion ends at classes that have no children.
                    DeleteCat(model.ID);
                }
            }
        }
    }
}
