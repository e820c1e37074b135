/*
 * Admin page that adds a download class under the parent given by the optional DownClassID, where
 * 0 means top level. The first load shows the parent name and the breadcrumb and stores the parent
 * id in the hidden field HFClassID. Button1 reads the parent id from that hidden field, not from
 * the query string. It then loads the parent record and overwrites its fields to form the new
 * class. Finally it inserts the new class and adds one to the parent's ClassChildCount.
 */
#region
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.WebControls;
using DataLayer.Components;
using System.Globalization;
#endregion

namespace CALDARIO.Admin.zh.Down
{
    public partial class AddDownClass : AdminBasePage
    {
        /// <summary>
        /// Parent class id from the query string; the code treats 0 as the top level.
        /// </summary>
        int DownClassID = 0;
        DownClass nc;
        protected void Page_Load(object sender, EventArgs e)
        {
            DownClassID = (int)Common.sink("DownClassID", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32);
            nc = new DownClass();
            BindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }

        }

        private void BindButton()
        {
            HeadMenuButtonItem mbc = new HeadMenuButtonItem();
            mbc.ButtonIcon = "back.gif";
            mbc.ButtonName = "返回";
            mbc.ButtonPopedom = PopedomType.Browse;
            // The back button returns to the class list for the same parent.
            mbc.ButtonUrl = string.Format("AdminDownClass.aspx?DownClassID={0}", DownClassID);
            HeadMenuWebControls1.ButtonList.Add(mbc);
        }

        /// <summary>
        /// For 0 the parent is shown as the top-level list name; otherwise the parent's title is
        /// shown. The hidden field carries the id to Button1_Click.
        /// </summary>
        private void OnStart()
        {
            //读取出上级分类
            if (DownClassID == 0)
            {
                HFClassID.Value = "0";
                ClassParentName.Text = "下载分类列表";
            }
            else
            {
                HFClassID.Value = DownClassID.ToString();
                ClassParentName.Text = nc.GetDownClassTitle(DownClassID);
            }
            CatListTitle.Text = string.Format("<a href='AdminDownClass.aspx'>分类列表</a>{0}", nc.GetDownClassTitlePath(DownClassID, "AddDownClass.aspx?DownClassID"));
        }
        /// <summary>
        /// Requires the Add right. The record returned for parentid is reused as the new entity.
        /// The branch is chosen by that record's ID: 0 takes the top-level branch.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            //popedom edi
            CheckCurrentRole("LJ0006", PopedomType.Add);
            int total=0;
            int parentid=0;
            int.TryParse(this.HFClassID.Value,out parentid);
            DownClassEntity entity = nc.GetDownClassEntity(parentid);

            entity.ClassName = (string)Common.sink(this.ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);

            if (entity.ID == 0)
            {
                // Top level: ClassLeaf is 1, and ClassOrder is one more than the total
                // GetDownClassList reports for a default QueryParam; that list call is made only
                // for its total. ClassPath becomes "," + timestamp + ",".
                entity.ClassLeaf = 1;
                nc.GetDownClassList(new QueryParam(), ref total);
                //order
                entity.ClassOrder = total + 1;
                //path
                entity.ClassPath = string.Format(",{0},", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            else
            {
                // Child: ClassLeaf is one more than the parent's, and ClassOrder is one more than
                // the parent's child count. The copied child count is reset, and the parent id is
                // set. The path appends a timestamp to the parent's path. Example: a parent at
                // leaf 2 with 3 children and path ",A," gives leaf 3, order 4 and path ",A,T,",
                // where T is the timestamp.
                entity.ClassLeaf = entity.ClassLeaf + 1;
                //order
                entity.ClassOrder = entity.ClassChildCount + 1;
                //子节点清零
                entity.ClassChildCount = 0;
                //上级分类ID
                entity.ClassParentId = parentid;
                //路径增加
                entity.ClassPath = string.Format("{0}{1},", entity.ClassPath, DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }

            entity.ClassTpath = (string)Common.sink(this.ClassTpath_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);
            entity.ClassKey = (string)Common.sink(this.ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            entity.ClassDescp = (string)Common.sink(this.ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            // The entity is marked for Insert, so RUD_DownClassEntity adds a row instead of
            // changing the parent's row.
            entity.DataTable_Action_ = DataTable_Action.Insert;
            nc.RUD_DownClassEntity(entity);

           //上级子记录加1
            nc.UpdateDownClass("ClassChildCount=ClassChildCount+1", string.Format("ID={0}", parentid));
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format(CultureInfo.InvariantCulture, "增加下载分类({0})成功!", entity.ClassName), Icon_Type.Success, Common.GetHomeBaseUrl(string.Format("AdminDownClass.aspx?DownClassID={0}",parentid)));
        }
    }
}
