/*
 * Adds an English information class, either at the top level or under the class whose ID arrives
 * in the query string. Page_Load reads that ID and adds the back button on every request. OnStart
 * runs only on first load: it stores the parent ID in the hidden field and shows the parent name
 * and breadcrumb. On submit, Button1_Click reads the parent ID back from the hidden field and
 * loads that parent's entity. It rewrites that entity into the new child, inserts it as a new row,
 * and then raises the parent's stored child count.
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
using DataLayer.WebControls;
using System.Collections.Generic;

namespace CALDARIO.Admin.en.Others
{
    /// <summary>
    /// 增加分类页面
    /// </summary>
    public class EnAddOtherClass : AdminBasePage
    {
        #region 变量成员
        /// <summary>
        /// Class data object, created again in each Page_Load before any handler uses it.
        /// </summary>
        private EnOtherClass oc;
        /// <summary>
        /// Parent class ID read from the query string; 0 means the new class goes at the top level.
        /// </summary>
        int EnOtherClassID = 0;

        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected HtmlTableRow Tr1;
        protected Label CatListTitle;
        protected HtmlTableRow TopTr;
        /// <summary>
        /// Carries the parent ID from the first load into the postback, where Button1_Click parses
        /// it.
        /// </summary>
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
        protected global::System.Web.UI.WebControls.Button Button1;
        #endregion

        #region 页面加载
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            EnOtherClassID = (int)Common.sink("EnOtherClassID", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32);
            oc = new EnOtherClass();
            BindButton();
            // Runs only on first load, so the hidden parent ID set here is the value the postback
            // reads back.
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }

        /// <summary>
        /// 绑定时间
        /// </summary>
        private void BindButton()
        {
            HeadMenuButtonItem back = new HeadMenuButtonItem();
            back.ButtonIcon = "back.gif";
            back.ButtonName = "返回";
            back.ButtonPopedom = PopedomType.Browse;
            back.ButtonUrl = "EnAdminOtherClass.aspx";
            HeadMenuWebControls1.ButtonList.Add(back);
        }

        /// <summary>
        /// 当页面加载完成时操作
        /// </summary>
        private void OnStart()
        {
            if (EnOtherClassID == 0)
            {
                HFClassID.Value = "0";
                ClassParentName.Text = "信息分类列表";
            }
            else
            {
                HFClassID.Value = EnOtherClassID.ToString();
                ClassParentName.Text = oc.GetEnOtherClassTitle(EnOtherClassID);
            }
            CatListTitle.Text = String.Format("<a href='EnAdminOtherClass.aspx'>分类列表</a>{0}", oc.GetEnOtherClassTitlePath(EnOtherClassID, "EnAdminEditOtherClass.aspx?EnOtherClassID"));
        }
        #endregion

        /// <summary>
        /// 分类页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0017", PopedomType.Add);

            int pCID = 0;
            // A value that does not parse leaves pCID at 0.
            int.TryParse(HFClassID.Value, out pCID);
            int rc = 0;
            // The parent's entity is loaded and reused as the new record: its fields are
            // overwritten below and it is inserted, not updated.
            EnOtherClassEntity od = oc.GetEnOtherClassEntity(pCID);
            od.EnClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required,DataType.String);
            // An entity ID of 0 makes the new class top level.
            if (od.ID == 0)
            {
                od.EnClassLeaf = 1;
                // Only rc is used. The count the list call reports becomes the base for the order,
                // so if it reports 5 classes the new one gets order 6.
                this.oc.GetEnOtherClassList(new QueryParam(), ref rc);
                od.EnClassOrder = rc + 1;
                // Starts a new path chain with an 18-digit yyyyMMddHHmmssffff timestamp wrapped in
                // commas, so child paths can be built by appending one more segment.
                od.EnClassPath = string.Format(",{0},", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            else
            {
                // A child sits one level below its parent and goes after the parent's existing
                // children: a parent at level 1 with 3 children gives level 2, order 4. Child
                // count resets because the new class has no children yet.
                od.EnClassLeaf += 1;
                od.EnClassOrder = od.EnClassChildCount + 1;
                od.EnClassChildCount = 0;
                od.EnClassParentId = pCID;
                // Appends a new timestamp to the parent's path, so ,P, becomes ,P,T, and every
                // ancestor segment stays in the child's path.
                od.EnClassPath = string.Format("{0}{1},", od.EnClassPath, DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            od.EnClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);
            od.EnClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired,DataType.String);
            od.EnClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            // Marks the reused entity for insertion, so the call below writes a new row instead of
            // changing the parent it was loaded from.
            od.DataTable_Action_ = DataTable_Action.Insert;
            oc.RUD_EnOtherClassEntity(od);

            // Runs after the insert and raises the parent's stored child count by one. The next
            // child added under that parent uses this count for its order.
            oc.UpdateEnOtherClass("EnClassChildCount=EnClassChildCount+1", string.Format("ID={0}", pCID));

            EventMessage.MessageBox((int)MessageType.Success, "操作成功", String.Format("增加信息分类({0})成功!", od.EnClassName), Icon_Type.None, Common.GetHomeBaseUrl("EnAdminOtherClass.aspx"));
        }
    }
}
