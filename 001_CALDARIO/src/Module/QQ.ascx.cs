/*
 * Renders the list of chat contacts and supplies a link and a status image for each one. BindData
 * loads all contacts ordered by ascending ID on the first GET. RetrunHref and ReturnImgUrl are
 * public helpers keyed on the same contact type: 1 selects the QQ form and any other value selects
 * the MSN form.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

namespace CALDARIO.Module
{
    /// <summary>
    /// 联系QQ
    /// </summary>
	public class QQ : System.Web.UI.UserControl
	{
        protected Repeater rpQQlist;

        #region 事件
        private QQSet qs;
        /// <summary>
        /// 事件：Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            qs = new QQSet();
            if (!IsPostBack)
            {
                BindData();
            }         
        }

        /// <summary>
        /// 操作：加载数据
        /// </summary>
        private void BindData()
        {
            QueryParam qp = new QueryParam();
            qp.Orderfld = "ID";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            int recordCount = 0;
            List<QQContactEntity> qqcont = qs.GetQQContactList(qp, ref recordCount);
            rpQQlist.DataSource = qqcont;
            rpQQlist.DataBind();
        }

        /// <summary>
        /// 返回链接
        /// </summary>
        /// <param name="ctype"></param>
        /// <param name="Num"></param>
        /// <returns></returns>
        public string RetrunHref(int ctype,string Num)
        {
            string reStr = "";
            if (ctype == 1)
            {
                reStr = string.Format("tencent://message/?uin={0}&Site=QQ:{0}&Menu=yes", Num);
            }
            else
            {
                // Any other type falls through to an msnim: chat URI, which also repeats the
                // number.
                reStr = string.Format("msnim:chat?contact={0}&Site={0}",Num);
            }
            return reStr;
        }

        /// <summary>
        /// 返回在线状态Png
        /// </summary>
        /// <param name="skinid"></param>
        /// <param name="Stateid"></param>
        /// <param name="ctype"></param>
        /// <returns></returns>
        public string ReturnImgUrl(string skinid,int Stateid,int ctype)
        {
            string reStr = "1_online.gif";
            if (ctype == 1)
            {
                if (Stateid == 1)
                {
                    // The online and offline images differ only in the suffix after the skin ID,
                    // e.g. skin '3' online gives '3_online.gif'; any Stateid other than 1 counts
                    // as offline.
                    reStr = string.Format("{0}_online.gif", skinid);
                }
                else
                {
                    reStr = string.Format("{0}_offline.gif", skinid);
                }
            }
            else
            {
                // Contacts that are not type 1 always get the single MSN image, whatever their
                // state.
                reStr = "msn.gif";
            }
            return reStr;
        }
        #endregion
}
}
