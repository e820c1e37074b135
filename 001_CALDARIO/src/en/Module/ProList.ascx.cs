/*
 * Lists English products in a paged DataList, showing all products or only one category given by
 * ProClassId. BindData takes the pager size from the cached system setting and queries the current
 * page sorted by EnProSortOrder descending. It binds the rows, sets the pager texts and the total
 * count, builds the category breadcrumb and passes the category name to SetTitle. It runs on first
 * load and again from the pager's change handler.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CALDARIO.Module;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer;
using DataLayer.BasePage;

namespace CALDARIO.en.Module
{
    /*-----英文版----产品列表-CALDARIO----------*/
    public class ProList : UserAscx
    {
        protected DataList rpProList;
        protected DataLayer.WebControls.AspNetPager prolistpager;

        //产品实例
        private EnPro pro;

        //传递分类ID
        int ProClassId = (int)Common.sink("ProClassId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);

        //产品分类对象
        private EnProClass proc;

        //词条
        public string ProClassPath = "";



        /*---------页面开始初始化---------*/
        protected void Page_Load(object sender, EventArgs e)
        {
            pro = new EnPro();
            proc = new EnProClass();

            if (!this.IsPostBack)
            {
                //绑定数据
                BindData();
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            //查询返回的字段，按类型and 新闻发布时间
            prolistpager.PageSize = Common.GetSysSettingCache().FontProsNum;


            QueryParam Qp = new QueryParam();
            Qp.ReturnFields = "EnProLongName , EnProShortName , EnProDescp ,EnProPrice ,EnProPPice , EnProBigPic, EnProSmallPic";
            Qp.Orderfld = "EnProSortOrder";
            Qp.OrderType = (int)EnumHelper.OrderType.Desc;

            // Page index and size are taken from the pager, so prolistpager_changed only has to
            // call BindData again to show the newly selected page.
            Qp.PageIndex = prolistpager.CurrentPageIndex;
            Qp.PageSize = prolistpager.PageSize;

            int DataCount = 0; //返回记录数

            //进行查询,如果ProClassId==0则查询所有的产品，反之查询具体分类的所有产品
            List<EnProductsEntity> ProducList = new List<EnProductsEntity>();
            if (ProClassId == 0)
            {
                ProducList = pro.GetEnProductsList(Qp, ref DataCount);
            }
            else
            {
                ProducList = pro.GetEnProductsListAllByClassId(ProClassId, Qp, ref DataCount);
            }

            rpProList.DataSource = ProducList;
            rpProList.DataBind();


            prolistpager.FirstPageText = "First";
            prolistpager.PrevPageText = "Pre";
            prolistpager.NextPageText = "Next";
            prolistpager.LastPageText = "Last";
            prolistpager.CustomInfoHTML = "Record Count：{0}  Page：{1}{4}{2}  Record：{3}";
            // DataCount, filled by ref in the query above, gives the pager its total.
            prolistpager.RecordCount = DataCount;


            // The breadcrumb is a fixed "All Products" link followed by the path helper's output
            // built on "EnProList.aspx?ProClassId".
            ProClassPath = string.Format("<a href=\"EnProList.aspx\">All Products</a>{0}", proc.GetEnProClassTitlePath(ProClassId, "EnProList.aspx?ProClassId"));

            //SEO绑定
            string PClassName =  proc.GetEnProClassTitle(ProClassId);
           
            // Only the category name is passed, with empty keywords and description and the
            // English language value.
            SetTitle(PClassName, "", "", (int)Language.En);

        }

        //分页控件翻页
        protected void prolistpager_changed(object sender, System.EventArgs e)
        {
            //重新绑定数据
            BindData();
        }


    }
}
