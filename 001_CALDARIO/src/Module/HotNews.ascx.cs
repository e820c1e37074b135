/*
 * Lists the ten news items with the highest NewRcount in the rpHotNews repeater. The News object
 * is created on every load, but the query and binding run only on the first request, and nothing
 * is rebound on postback.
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
using DataLayer;
using DataLayer.BasePage;

namespace CALDARIO.Module
{
    /*热门新闻控制-CALDARIO----------*/
    public class HotNews : System.Web.UI.UserControl
    {
        //新闻对象
        private News ns;

        protected Repeater rpHotNews;

        /*---------页面开始初始化---------*/
        protected void Page_Load(object sender, EventArgs e)
        {
            //实例化
            ns = new News();


            if (!this.IsPostBack)
            {

                //绑定相关的数据
                BindData();

            }
        }

        /// <summary>
        /// 绑定相关的数据
        /// </summary>
        private void BindData()
        {

            //准备参数
            QueryParam Qp = new QueryParam();
            // Only Title is requested. Page 1 with size 10, sorted by NewRcount descending, gives
            // the top ten.
            Qp.ReturnFields = "Title";
            Qp.PageIndex = 1; //第一页
            Qp.PageSize = 10; //展示10条记录
            Qp.Orderfld = "NewRcount";
            Qp.OrderType = (int)EnumHelper.OrderType.Desc; //降序排列TOP10

            // DataCount is passed by ref to the query and is not read afterwards.
            int DataCount = 0; //返回记录数

            //进行查询
            List<NewsEntity> hotNewsList = ns.GetNewsList(Qp, ref DataCount);

            rpHotNews.DataSource = hotNewsList;
            rpHotNews.DataBind();




        }
    }
}
