/*
 * Lets an administrator reorder the direct child categories of one English news category. On every
 * request Page_Load adds the back button and wires the sort button to a selectAll client call.
 * Only on the first GET does OnStart fill the list box with the children of the category whose ID
 * comes from the query string. On submit, Button2_Click reads the posted list values in their
 * order, writes each position back as that category's order, and then shows a success message that
 * links back to the category list.
 */
using System;
using System.Collections.Generic;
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

namespace CALDARIO.Admin.en.New {
    /// <summary>
    /// 新闻分类列表
    /// </summary>
    public class EnAdminOrderByNewClass : DataLayer.AdminBasePage {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected Label CatListTitle;
        protected ListBox OrderByListItems;
        protected Button Button2;
        private EnNewClass nc;
        public string OrderByListItems_UniqueID;

        /// <summary>
        /// Read from the query string as a required Int32 when the page object is built, so the
        /// filter, the back link and the redirect all use the same value.
        /// </summary>
        private int EnNewClassID = (int)Common.sink("EnNewClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        protected void Page_Load(object sender, EventArgs e) {
            //实例化
            nc = new EnNewClass();
            // Unique IDs use '$' as separator, and the client call is given the '_' form instead,
            // e.g. 'ctl00$OrderByListItems' becomes 'ctl00_OrderByListItems'.
            OrderByListItems_UniqueID = OrderByListItems.UniqueID.Replace("$", "_");
            Button2.OnClientClick = string.Format("selectAll({0})", OrderByListItems_UniqueID);

            // Runs on postbacks as well, so the back button is added on every request and not only
            // the first.
            OnBindButton();
            if (!Page.IsPostBack) {
                OnStart();
            }
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        private void OnBindButton() {
            HeadMenuButtonItem hmbt = new HeadMenuButtonItem();
            hmbt.ButtonIcon = "back.gif";
            hmbt.ButtonName = "返回";
            hmbt.ButtonPopedom = PopedomType.Browse;
            hmbt.ButtonUrl = string.Format("EnAdminNewClass.aspx?EnNewClassID={0}", EnNewClassID);
            HeadMenuWebControls1.ButtonList.Add(hmbt);
        }

        private void OnStart() {
            int recordCount = 0;
            QueryParam qp = new QueryParam();
            // Sorting by depth and then by current order lists the siblings in their present
            // sequence, which is what the admin rearranges.
            qp.Orderfld = "EnClassLeaf,EnClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.Where = string.Format("Where EnClassParentId={0}",EnNewClassID);
            List<EnNewClassEntity> ncs = nc.GetEnNewClassList(qp, ref recordCount);
            OrderByListItems.DataSource = ncs;
            OrderByListItems.DataTextField = "EnClassName";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();
            // Makes the box tall enough to show every child without scrolling; with no children
            // the control keeps its default height.
            if(ncs.Count>0) OrderByListItems.Rows = ncs.Count;
            CatListTitle.Text = string.Format("<a href='EnAdminNewClass.aspx'>新闻分类列表</a>{0}", nc.GetEnNewClassTitlePath(EnNewClassID, "EnAdminEditNewClass.aspx?EnNewClassID"));
        }

        protected void Button2_Click(object sender, EventArgs e) {
            // Requires edit rights under 'LJ0002' before any row is changed.
            CheckCurrentRole("LJ0002", PopedomType.Edit);
            // A list box posts only its selected options, comma-joined in list order, e.g.
            // '14,9,22'; the button's selectAll client call runs before this postback.
            string orderedIds = Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.Required, DataType.String).ToString();
            if (orderedIds.Length > 0) {
                string[] ids = orderedIds.Split(',');
                int i;
                for (i = 0; i < ids.Length; i++) {
                    int id;
                    if (int.TryParse(ids[i], out id)) {
                        // The new order is the 1-based position, so for '14,9,22' ID 14 gets 1, ID
                        // 9 gets 2 and ID 22 gets 3; a non-numeric entry is skipped but still uses
                        // up its position.
                        nc.UpdateEnNewClass(string.Format("EnClassOrder={0}", i + 1),string.Format("ID={0}",id));
                    }
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序子分类成功!", Icon_Type.Success, Common.GetHomeBaseUrl(string.Format("EnAdminNewClass.aspx?NewClassID={0}", EnNewClassID)));
        }
    }

}
