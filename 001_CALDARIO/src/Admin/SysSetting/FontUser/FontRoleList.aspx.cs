/*
 * Lists the user roles in a grid one page at a time. On the first load, and on each pager change,
 * BindData asks UserRoles for the current page in ascending order and gives the total row count
 * back to the pager.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALDARIO.Admin.SysSetting.FontUser
{
	/// <summary>
	/// 角色管理子界面
	/// </summary>
	public class FontRoleList : System.Web.UI.Page
	{
		
		private DataLayer.Content.UserRoles urs;
		protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
		protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
		protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
		protected System.Web.UI.WebControls.GridView GridView1;
		protected DataLayer.WebControls.AspNetPager AspNetPager1;
		/// <summary>
		/// UserRoles is created on every request, postbacks included, because the pager event calls
		/// BindData on a postback.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{	
			urs = new DataLayer.Content.UserRoles();
			if(!this.Page.IsPostBack)
			{
				BindData();
			}
		}
		private void BindData()
		{
			DataLayer.Components.QueryParam qp = new DataLayer.Components.QueryParam();
			qp.OrderType = (int)DataLayer.EnumHelper.OrderType.Asc;
			qp.PageIndex = AspNetPager1.CurrentPageIndex;
			qp.PageSize = AspNetPager1.PageSize;
			int count = 0;
			System.Collections.Generic.List<DataLayer.Components.RolesEntity> rlist = urs.GetRolesList(qp,ref count);
			GridView1.DataSource = rlist;
			GridView1.DataBind();
			// The total arrives through the ref argument, so the pager's RecordCount can only be
			// set after the query has run.
			this.AspNetPager1.RecordCount = count;
		}
		protected void AspNetPager1_PageChanged(object sender, EventArgs e)
		{
			this.BindData();
		}
	}
}
