/*
 * Shows one about-us entry. AboutId comes from the query string, and an id of 0 switches to the
 * entry that comes first in ascending AOrder. On the first, non-postback load, BindData copies the
 * chosen entity's title and content into the public AboutTitle and AboutContent fields and sets
 * the page title.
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
///AboutDetail 的摘要说明
/// </summary>
namespace CALDARIO.Module
{
    public class AboutDetail : DataLayer.BasePage.UserAscx
    {
        Abouts abs;     //聚合关于我们类

        int AboutId = (int)DataLayer.Common.sink("AboutId", DataLayer.MethodType.QueryString, 10, (int)DataLayer.DataRequired.NoRequired,DataLayer.DataType.Int32);
        public string AboutTitle = "";
        public string AboutContent = "";

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            abs = new Abouts();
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
            // The entity is fetched before the zero check, so for AboutId 0 a lookup still runs,
            // and its result is kept when the ordered list comes back empty.
            AboutsEntity abe = abs.GetAboutsEntity(AboutId);
            if (AboutId == 0)
            {
                //查出排序最前的关于我们
                QueryParam Query = new QueryParam();
                Query.Orderfld = "AOrder";
                Query.OrderType = (int)DataLayer.EnumHelper.OrderType.Asc;
                int count = 0;
                List<AboutsEntity> abslist = abs.GetAboutsList(Query, ref count);
                // The returned total, not abslist.Count, decides whether abslist[0] is read.
                if (count != 0) abe = abslist[0];
            }
            AboutContent = abe.AContent;
            AboutTitle = abe.Title;
            this.SetTitle(abe.Title, "", "", (int)DataLayer.Language.Font);
        }
    }
}
