/*
 * Control that binds the friend links to a repeater on first load, with the highest ID first.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Content;
using DataLayer.Components;
namespace CALDARIO.Module
{
    public class FriendLinks : System.Web.UI.UserControl
    {
        protected Repeater rpFriendLinks;
        DataLayer.Content.FriendLinks fls;
        protected void Page_Load(object sender, EventArgs e)
        {
            fls = new DataLayer.Content.FriendLinks();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        { 
            QueryParam qp = new QueryParam();
            // Only rows with Flanguage = 1 are shown; the filter is passed to the data layer as a
            // raw WHERE clause.
            qp.Where = " where Flanguage = 1 ";
            qp.Orderfld = "ID";
            // Descending on ID puts the newest-numbered links first.
            qp.OrderType = (int)DataLayer.EnumHelper.OrderType.Desc;
            int num = 0;
            List<FriendLinksEntity> list = fls.GetFriendLinksList(qp,out num);
            rpFriendLinks.DataSource = list;
            rpFriendLinks.DataBind();
            
        }
    }
}
