/*
 * English friend links module. On the first load, it binds a repeater to the friend links stored
 * with language flag 0. Later postbacks rely on the repeater's view state. It inherits UserControl
 * directly, so no base-class members are used.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.en.Module
{
    public partial class FriendLinks : System.Web.UI.UserControl
    {
        DataLayer.Content.FriendLinks fls;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The data object is created on every request, but the query runs only when the page
            // is not a postback.
            fls = new DataLayer.Content.FriendLinks();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        /// <summary>
        /// Lists only links with Flanguage 0, ordered by ID descending.
        /// </summary>
        private void BindData()
        {
            QueryParam qd = new QueryParam();
            qd.Where = " where Flanguage = 0";
            qd.Orderfld = "ID";
            qd.OrderType = (int)EnumHelper.OrderType.Desc;
            int RecordCount = 0;
            // The list method fills RecordCount through an out argument. This method does not read
            // it afterwards.
            List<FriendLinksEntity> links = fls.GetFriendLinksList(qd, out RecordCount);
            rpFriendLinks.DataSource = links;
            rpFriendLinks.DataBind();
        }
    }
}
