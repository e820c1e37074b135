/*
 * English product list control. On first load it fetches the English products, asking only for the
 * name, description, price and picture fields and ordering by EnProSortOrder descending. It binds
 * them to the rpProList data list and sets the page title to "Products Center" for Language.En.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Components;
using System.Collections.Generic;
using DataLayer;

namespace CALDARIO.en.Module
{
    public class NewPro : DataLayer.BasePage.UserAscx
    {
        protected System.Web.UI.WebControls.DataList rpProList;

        DataLayer.Content.EnPro pro;

        protected void Page_Load(object sender, EventArgs e)
        {
            pro = new DataLayer.Content.EnPro();
            if (!IsPostBack)
            {
                BindData();
            }

        }

        #region 绑定数据源

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            QueryParam p = new QueryParam();
            // Only these columns are asked for, so other product fields are not requested.
            p.ReturnFields = "EnProLongName , EnProShortName , EnProDescp ,EnProPrice ,EnProPPice , EnProBigPic,EnProSmallPic";
            p.Orderfld = "EnProSortOrder";
            p.OrderType = (int)EnumHelper.OrderType.Desc;

            int count = 0;
            // count is filled by the call but not read here.
            List<EnProductsEntity> list = pro.GetEnProductsList(p, ref count);
            rpProList.DataSource = list;
            rpProList.DataBind();

            SetTitle("Products Center", "", "", (int)Language.En);
        }
        #endregion
    }
}
