/*
 * Sets strLogoUrl from the SystemData entity on every load. On first load only, it binds
 * rpMenulist to the MenuClass rows with Mstate 1 and Mlanguage equal to Language.Font, sorted by
 * MSort ascending.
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

namespace CALDARIO.Module
{
    /// <summary>
    ///Header 的摘要说明
    /// </summary>
    public class Header : System.Web.UI.UserControl
    {
        MenuClass mc;     //菜单聚合类
        SystemData sd;     //系统聚合类

        protected Repeater rpMenulist;

        public string strLogoUrl = "";    //logo图片地址

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            sd = new SystemData();
            mc = new MenuClass();
            strLogoUrl = sd.GetSystemDataEntity().LogoUrl; //每次加载都设置，回发后logo仍在
            // Postbacks skip the menu query, unlike the logo line above.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            int count = 0;
            QueryParam Query = new QueryParam();
            Query.Orderfld = "MSort";
            Query.OrderType = (int)DataLayer.EnumHelper.OrderType.Asc;
            // Both values are integers formatted into the text: " where Mstate =1 and Mlanguage =
            // " followed by the integer value of Language.Font.
            Query.Where = string.Format(" where Mstate ={0} and Mlanguage = {1}", 1, (int)DataLayer.Language.Font);
            List<MenuClassEntity> mcs = mc.GetMenuClassList(Query, ref count);
            rpMenulist.DataSource = mcs;
            rpMenulist.DataBind();
        }
    }
}
