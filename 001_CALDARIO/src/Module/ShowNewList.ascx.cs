/*
 * Renders a block of news classes with their latest news and the about-us text. BindData fetches
 * up to three child classes of parent 0, binds that one list to two repeaters and fills the
 * literal from the announcement's AboutUs. For each class item, rpshownewclasslist_ItemDataBound
 * fills the nested rpShowNewList repeater with that class's first page of news.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.WebControls;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Module
{
    public partial class ShowNewList : System.Web.UI.UserControl
    {

        News ns;
        DataLayer.Content.NewClass nc;
        Affiche aff;

        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new DataLayer.Content.NewClass();
            ns = new News();
            aff = new Affiche();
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
            QueryParam qp = new QueryParam();
            qp.PageIndex = 1;
            qp.PageSize = 3;
            int totalRecord = 0;
            // Both repeaters share this list, so they show the same classes in the same order.
            System.Collections.Generic.List<NewClassEntity> list = nc.GetNewClassChildList(0, qp, ref totalRecord);

            rpNewClass.DataSource = list;
            rpNewClass.DataBind();

            rpShowNewClassList.DataSource = list;
            rpShowNewClassList.DataBind();
            litIntroContent.Text = aff.GetAfficheEntity().AboutUs;
        }

        protected void rpshownewclasslist_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no class entity, so only data items get a
            // nested news list.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Repeater rp = (Repeater)e.Item.FindControl("rpShowNewList");
                NewClassEntity _cItem = (NewClassEntity)e.Item.DataItem;

                QueryParam qp = new QueryParam();
                qp.PageIndex = 1;
                // The number of news per class comes from the cached IndexNewsNum setting.
                qp.PageSize = Common.GetSysSettingCache().IndexNewsNum;
                int totalRecord = 0;
                rp.DataSource = ns.GetNewsListAllByClassId(_cItem.ID, qp, ref totalRecord);
                rp.DataBind();
            }
        }
    }
}
