/*
 * Edits one information category, chosen by OtherClassID in the query string, and deletes it when
 * the page is opened with CMD=Delete. On the first request OnStart fills the form from the stored
 * entity and shows the parent name and breadcrumb. If CMD is Delete and DeletePosted() holds, it
 * removes all descendants through the recursive DeleteCat and then deletes the category itself.
 * After that it lowers the parent's ClassChildCount and renumbers the remaining siblings'
 * ClassOrder from 1. Button1_Click reloads the entity, overwrites its name, template path, key and
 * description from the posted form, and saves it with an Update action. The header delete button
 * reaches the delete path by calling DelData with a CMD=Delete URL that points back to this page.
 */
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace CALDARIO.Admin.zh.Others
{
    public partial class AdminEditOtherClass : AdminBasePage
    {
        #region handler
        /// <summary>
        /// Both values are read when the page object is built, before Page_Load; CMD is marked
        /// NoRequired and may be absent.
        /// </summary>
        private int OtherClassID = (int)Common.sink("OtherClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.String);
        #endregion

        OtherClass oc;

        protected void Page_Load(object sender, EventArgs e)
        {
           oc = new OtherClass();
            BindButton();          
            if (!Page.IsPostBack)
            {
                OnStart();
            }
        }
        /// <summary>
        /// OnStart runs only when the request is not a postback, so the delete branch is reached by
        /// opening the page with CMD=Delete.
        /// </summary>
        private void OnStart()
        {
            //更新栏目
            OtherClassEntity entity = oc.GetOtherClassEntity(OtherClassID);
            ClassName_Input.Text = entity.ClassName;
            // A ClassParentId of 0 means top level, so a fixed list title is shown instead of a
            // lookup.
            if (entity.ClassParentId == 0) this.ClassParentName.Text = "信息分类列表";
            else this.ClassParentName.Text = oc.GetOtherClassTitle(entity.ClassParentId);
            ClassKey_Input.Text = entity.ClassKey;
            ClassTpath_Input.Text = entity.ClassTpath;
            ClassDescp_Input.Text = entity.ClassDescp;
            this.CatListTitle.Text = string.Format("<a href='AdminOtherClass.aspx'>信息分类列表</a>{0}", oc.GetOtherClassTitlePath(OtherClassID, "AddOtherClass.aspx?OtherClassID"));
            // The entity is loaded before the delete check because the delete path needs its
            // ClassParentId and ClassName.
            if (CMD == "Delete" && DeletePosted())
            {
                // DeleteCat makes the Delete permission check before it removes any row, so that
                // check also comes before this category is deleted.
                DeleteCat(OtherClassID);//先删除子目录
                entity.DataTable_Action_ = DataTable_Action.Delete;
                oc.RUD_OtherClassEntity(entity);
                if (entity.ClassParentId != 0)
                {
                    // Only the direct parent's count changes; the descendants removed by DeleteCat
                    // belonged to parents that are themselves deleted.
                    oc.UpdateOtherClass("ClassChildCount=ClassChildCount-1", string.Format("ID = {0}", entity.ClassParentId));
                    int record = 0;
                    QueryParam query = new QueryParam();
                    query.Where = string.Format("Where ClassParentId={0}", entity.ClassParentId);
                    query.Orderfld = "ClassLeaf,ClassOrder";
                    query.OrderType = (int)EnumHelper.OrderType.Asc;
                    // The deleted category is already gone, so the list holds only the remaining
                    // siblings; for example, after deleting the second of orders 1, 2, 3, the
                    // other two become 1 and 2.
                    List<OtherClassEntity> list = oc.GetOtherClassList(query, ref record);
                    int order = 1;
                    foreach (OtherClassEntity sibling in list)
                    {
                        oc.UpdateOtherClass(string.Format("ClassOrder={0}", order), string.Format("ID={0}", sibling.ID));//重置其他ID
                        order += 1;
                    }
                }
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除分类({0})成功!",
                    entity.ClassName), Icon_Type.Success, Common.GetHomeBaseUrl("AdminOtherClass.aspx"), Common.BuildJs);
            }

        }

        /// <summary>
        /// 绑定按钮
        /// </summary>
        private void BindButton()
        {
            //删除
            HeadMenuButtonItem deleteButton = new HeadMenuButtonItem();
            deleteButton.ButtonPopedom = PopedomType.Delete;
            // The relative URL reloads this same page with CMD=Delete and the current
            // OtherClassID, which leads into the delete branch of OnStart.
            deleteButton.ButtonUrl = string.Format("DelData('?CMD=Delete&OtherClassID={0}')", OtherClassID);
            deleteButton.ButtonUrlType = UrlType.JavaScript;
            HeadMenuWebControls1.ButtonList.Add(deleteButton);
            //返回
            HeadMenuButtonItem backbutton = new HeadMenuButtonItem();
            backbutton.ButtonIcon = "back.gif";
            backbutton.ButtonName = "返回";
            backbutton.ButtonPopedom = PopedomType.Browse;
            backbutton.ButtonUrl = string.Format("AdminOtherClass.aspx?OtherClassID={0}", OtherClassID);
            HeadMenuWebControls1.ButtonList.Add(backbutton);
        }
       
      
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The stored entity is reloaded rather than built new, so the fields not on the form,
            // such as parent, order and child count, keep their stored values.
            CheckCurrentRole("LJ0016", PopedomType.Edit); 
            //更新栏目
            OtherClassEntity entity = oc.GetOtherClassEntity(OtherClassID);
            // The name is required with a limit of 50; template path, key and description are
            // optional with a limit of 500 each.
            entity.ClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required,
                DataType.String);
            entity.ClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired,
                DataType.String);
            entity.ClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500,
                (int)DataRequired.NoRequired, DataType.String);
            entity.ClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired,
                DataType.String);          
            entity.DataTable_Action_ = DataTable_Action.Update;
            oc.RUD_OtherClassEntity(entity);
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("修改信息分类ID({0})成功!", entity.ID), Icon_Type.Success,
                Common.GetHomeBaseUrl(string.Format("AdminOtherClass.aspx?OtherClassID={0}", OtherClassID)));
        }

        /// <summary>
        /// 删除栏目
        /// </summary>
        /// <param name="OtherClassID"></param>
        private void DeleteCat(int OtherClassID)
        {
            // The check runs again at every level of the recursion, not only once.
            CheckCurrentRole("LJ0016", PopedomType.Delete);  
            int record = 0;
            QueryParam query = new QueryParam();
            query.Where = string.Format("Where ClassParentId={0}", OtherClassID);
            List<OtherClassEntity> list = oc.GetOtherClassList(query, ref record);
            // Each child is deleted before its own children are handled, going depth-first; the
            // recursion stops at a category that has no children.
            foreach (OtherClassEntity entity in list)
            {
                entity.DataTable_Action_ = DataTable_Action.Delete;
                oc.RUD_OtherClassEntity(entity);
                DeleteCat(entity.ID);
            }
        }
    }
}
