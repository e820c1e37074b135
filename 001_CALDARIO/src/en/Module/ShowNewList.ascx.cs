/*
 * Shows a news block. On first load, BindData takes the first page of three EnNewClassEntity
 * children of parent 0 and binds that same list to rpNewClass and rpShowNewClassList. It also puts
 * EnAboutUs from the EnAffiche entity into litIntroContent. For each class item,
 * rpshownewclasslist_ItemDataBound fills a nested repeater with that class's news, limited by the
 * cached IndexNewsNum.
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
///ShowNewList 的摘要说明
/// </summary>
namespace CALDARIO.en.Module
{
    public class ShowNewList : System.Web.UI.UserControl
    {
        EnNewClass nc;     //实例化英文的新闻类类

        EnNews ns;    
        EnAffiche aff;

        protected Repeater rpNewClass;
        protected Literal litIntroContent;
        protected Repeater rpShowNewClassList;

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new EnNewClass();
            ns = new EnNews();
            aff = new EnAffiche();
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
            QueryParam Query = new QueryParam();
            Query.PageIndex = 1;
            Query.PageSize = 3;
            int count = 0;
            List<EnNewClassEntity> lstNcs = nc.GetEnNewClassChildList(0, Query, ref count);
            rpNewClass.DataSource = lstNcs;
            rpNewClass.DataBind();
            // Both repeaters share one list object, so they show the same classes in the same
            // order.
            rpShowNewClassList.DataSource = lstNcs;
            rpShowNewClassList.DataBind();
            litIntroContent.Text = aff.GetEnAfficheEntity().EnAboutUs;
        }

        /// <summary>
        /// repeater数据绑定
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void rpshownewclasslist_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no DataItem, so only item rows are handled.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // The item template must contain a Repeater with ID rpShowNewList; otherwise rp is
                // null and the DataSource assignment throws.
                Repeater rp = (Repeater)e.Item.FindControl("rpShowNewList");
                EnNewClassEntity nce = (EnNewClassEntity)e.Item.DataItem;
                QueryParam Query = new QueryParam();
                Query.PageIndex = 1;
                Query.PageSize = DataLayer.Common.GetSysSettingCache().IndexNewsNum; //显示数量
                int count = 0;
                // One news query runs per class row, so three classes mean three queries.
                rp.DataSource = ns.GetEnNewsListAllByClassId(nce.ID, Query, ref count);
                rp.DataBind();
            }
        }
    }
}
