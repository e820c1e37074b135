/*
 * On the first request, binds the English site's menu to a repeater. It shows enabled entries
 * (Mstate 1) whose Mlanguage is the English language value, sorted by MSort ascending.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.en.Module
{
    public class Header : System.Web.UI.UserControl
    {
        protected Repeater rpMenulist;
        MenuClass mc;

        protected void Page_Load(object sender, EventArgs e)
        {
            mc = new MenuClass();
            if (!IsPostBack)
                BindData();
        }

        /// <summary>
        /// 绑定启用的英文菜单
        /// </summary>
        private void BindData()
        {
            int totalCount = 0;
            QueryParam qp = new QueryParam();
            // Ascending MSort sets the display order of the menu items.
            qp.Orderfld = "MSort";
            qp.OrderType = (int)DataLayer.EnumHelper.OrderType.Asc;
            qp.Where = string.Format(" where Mstate ={0} and Mlanguage = {1}", 1, (int)DataLayer.Language.En);
            List<MenuClassEntity> menus = mc.GetMenuClassList(qp, ref totalCount);
            rpMenulist.DataSource = menus;
            rpMenulist.DataBind();
        }
    }
}
