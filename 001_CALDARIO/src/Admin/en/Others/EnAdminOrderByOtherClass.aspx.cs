/*
 * Reorders the direct children of one English information class. On first load OnStart fills a
 * list box with those children, sorted by level and then current order. Page_Load wires the
 * client-side selectAll call, which selects every item before submit so the whole list is posted.
 * Button2_Click then writes each posted ID's position as its new order.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DataLayer;
using DataLayer.WebControls;
using DataLayer.Components;
using DataLayer.Content;
namespace CALDARIO.Admin.en.Others
{
    /// <summary>
    /// 分类排序页面
    /// </summary>
    public class EnAdminOrderByOtherClass : DataLayer.AdminBasePage
    {
        #region 变量成员
        /// <summary>
        /// Read in the field initializer, before Page_Load, and marked required. It is used both as
        /// the parent filter and in the return links.
        /// </summary>
        int EnOtherClassID = (int)Common.sink("EnOtherClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected Label CatListTitle;
        protected ListBox OrderByListItems;
        protected Button Button2;
        EnOtherClass oc;
        public string OrderByListItems_UniqueID;
        #endregion 

        #region 页面加载事件
        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            oc = new EnOtherClass();
            // Turns the control's UniqueID into client ID form ($ becomes _) so the script can
            // find the list box element.
            OrderByListItems_UniqueID = OrderByListItems.UniqueID.Replace("$", "_");
            // A list box posts only its selected items, so selecting all of them before submit is
            // what makes the full ordered ID list arrive.
            Button2.OnClientClick = string.Format("selectAll({0})", OrderByListItems_UniqueID);
            OnBindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }

        /// <summary>
        /// 绑定按钮
        /// </summary>
        private void OnBindButton()
        {
            HeadMenuButtonItem back = new HeadMenuButtonItem();
            back.ButtonIcon = "back.gif";
            back.ButtonName = "返回";
            back.ButtonPopedom = PopedomType.Browse;
            back.ButtonUrl = String.Format("EnAdminOtherClass.aspx?EnOtherClassID={0}", EnOtherClassID);
            HeadMenuWebControls1.ButtonList.Add(back);
        }

        /// <summary>
        /// 页面启动事件
        /// </summary>
        private void OnStart()
        {
            int rc = 0;
            QueryParam qp = new QueryParam();
            // Sorted by level and then order, giving the sequence the admin sees and rearranges.
            qp.Orderfld = "EnClassLeaf,EnClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.Where = String.Format("Where EnClassParentId={0}", EnOtherClassID);
            List<EnOtherClassEntity> oList = oc.GetEnOtherClassList(qp, ref rc);
            OrderByListItems.DataSource = oList;
            OrderByListItems.DataTextField = "EnClassName";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();
            // Rows is set to the item count so all children show without scrolling; with no
            // children the default row count stays.
            if (oList.Count > 0)
                OrderByListItems.Rows = oList.Count;
            CatListTitle.Text = string.Format("<a href='EnAdminOtherClass.aspx'>信息分类列表</a>{0}", oc.GetEnOtherClassTitlePath(EnOtherClassID, "EnAdminEditOtherClass.aspx?EnOtherClassID"));
        }
        #endregion

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0017", PopedomType.Edit);
            // The posted list box value arrives as the selected IDs joined by commas, in on-screen
            // order.
            string orderedIds = (string)Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.Required, DataType.String);

            if (orderedIds.Length > 0)
            {
                string[] idArray = orderedIds.Split(',');
                // Order numbers come from each ID's position in the posted list, starting at 1:
                // "7,3,9" gives ID 7 order 1, ID 3 order 2 and ID 9 order 3. An entry that fails
                // to parse is skipped but still uses up its position.
                for (int i = 0; i < idArray.Length; i++)
                {
                    int id;
                    if (int.TryParse(idArray[i], out id))
                        oc.UpdateEnOtherClass(String.Format("EnClassOrder={0}", i + 1), String.Format("ID={0}", id));
                }
            }

            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序子分类成功!", Icon_Type.None, Common.GetHomeBaseUrl(String.Format("EnAdminOtherClass.aspx?EnOtherClassID={0}", EnOtherClassID)));
        }
    }
}
