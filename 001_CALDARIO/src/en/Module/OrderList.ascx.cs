/*
 * Lists the current user's English orders. On first load, when Ue.ID is non-zero, BindData binds
 * rporderlist to the OrderListEntity rows with that UserId and Orderlanguage 0, then sets the
 * title with Language.En. ReturnState maps a numeric order state to English text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DataLayer.Content;
using DataLayer.Components;

/// <summary>
///OrderList 的摘要说明
/// </summary>
namespace CALDARIO.en.Module
{
    public class OrderList : DataLayer.BasePage.UserAscx
    {
        protected Repeater rporderlist;

        DataLayer.Content.OrderList ol;     //聚合订单协议

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            ol = new DataLayer.Content.OrderList();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// BindData方法
        /// </summary>
        void BindData()
        {
            // With Ue.ID 0, no query runs and the repeater stays unbound; only the title is set.
            if (Ue.ID != 0)
            {
                QueryParam Query = new QueryParam();
                // Orderlanguage is 0 here, against 1 in the CALDARIO.Module OrderList.
                Query.Where = string.Format(" where [UserId] = {0} and [Orderlanguage] = 0",Ue.ID);

                int count = 0;

                // count receives the total but is not used.
                List<OrderListEntity> orders = ol.GetOrderListList(Query, ref count);

                rporderlist.DataSource = orders;
                rporderlist.DataBind();
            }

            this.SetTitle("Look OrderList","","",(int)DataLayer.Language.En);
        }

        /// <summary>
        /// 返回订单状态
        /// </summary>
        /// <param name="intstate">状态数值</param>
        /// <returns></returns>
        public string ReturnState(int intstate)
        {
            // This empty string is returned for states outside 1 to 3. For example, ReturnState(3)
            // gives "Receiving success" and ReturnState(0) gives an empty string.
            string strstate = "";
            switch (intstate)
            {
                case 1:
                    strstate = "Waiting for confirmation";
                    break;
                case 2:
                    strstate = "Wait for the receipt";
                    break;
                case 3:
                    strstate = "Receiving success";
                    break;
            }
            return strstate;
        }

    }
}
