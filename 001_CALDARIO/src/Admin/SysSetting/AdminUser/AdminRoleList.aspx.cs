/*
 * Shows one page of admin roles in GridView1, paged by AspNetPager1. The grid is bound only on the
 * first load. After that, the pager's PageChanged handler rebinds it with the newly chosen page
 * index. The grid rows and the pager's record count therefore come from the same query each time.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CALDARIO.Admin.SysSetting.AdminUser
{
    public class AdminRoleList : System.Web.UI.Page
    {
        DataLayer.Content.AdminRoles ar;
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected DataLayer.WebControls.AspNetPager AspNetPager1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The data object is created on every request, postbacks included, because the field
            // is not kept between requests and AspNetPager1_PageChanged relies on it.
            ar = new DataLayer.Content.AdminRoles();
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            DataLayer.Components.QueryParam q = new DataLayer.Components.QueryParam();
            q.OrderType = (int)DataLayer.EnumHelper.OrderType.Asc;
            q.PageIndex =AspNetPager1.CurrentPageIndex;
            q.PageSize = AspNetPager1.PageSize;
            int totalcount = 0;
            // totalcount is filled by reference with the full number of roles, not the size of
            // this page. It is written to RecordCount after binding so the pager can work out how
            // many pages exist.
            List<DataLayer.Components.AdminRolesEntity> al = ar.GetAdminRolesList(q, ref totalcount);
            GridView1.DataSource = al;
            GridView1.DataBind();
            AspNetPager1.RecordCount = totalcount;
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
