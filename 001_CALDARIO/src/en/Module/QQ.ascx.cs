/*
 * English contact control that lists QQ and MSN contacts in ascending ID order on first load.
 * RetrunHref and ReturnImgUrl build each item's chat link and status image from its type, number,
 * skin and state.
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
namespace CALDARIO.en.Module
{
    public class QQ : System.Web.UI.UserControl
    {
        protected Repeater rpQQlist;
        private DataLayer.Content.QQSet qs;
        protected void Page_Load(object sender, EventArgs e)
        {
            qs = new DataLayer.Content.QQSet();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            QueryParam qp = new QueryParam();
            qp.Orderfld = "ID";
            // Ascending ID keeps the contacts in the order they were stored.
            qp.OrderType = (int)DataLayer.EnumHelper.OrderType.Asc;
            int num = 0;
            List<QQContactEntity> list = qs.GetQQContactList(qp, ref num);
            rpQQlist.DataSource = list;
            rpQQlist.DataBind();
        }

        /// <summary>
        /// ctype 1 builds a tencent message link with Num as both uin and site; any other ctype
        /// builds an msnim chat link with Num as both contact and site.
        /// </summary>
        public string RetrunHref(int ctype, string Num)
        {
            string href = "";
            if (ctype == 1)
            {
                href = string.Format(@"tencent://message/?uin={0}&Site=QQ:{0}&Menu=yes", Num);
            }
            else
            {
                href = string.Format(@"msnim:chat?contact={0}&Site={0}", Num);
            }
            return href;
        }


        /// <summary>
        /// For ctype 1 the image is {skinid}_online.gif when Stateid is 1 and {skinid}_offline.gif
        /// otherwise, so skin 3 with state 0 gives 3_offline.gif; any other ctype gets msn.gif, and
        /// every branch replaces the initial value.
        /// </summary>
        public string ReturnImgUrl(string skinid,int Stateid,int ctype)
        {
            string ImgUrl = "1_online.gif";
            if (ctype == 1)
            {
                if (Stateid == 1)
                {
                    ImgUrl = string.Format("{0}_online.gif", skinid);
                }
                else
                {
                    ImgUrl = string.Format("{0}_offline.gif", skinid);
                }
            }
            else
            {
                ImgUrl = "msn.gif";
            }
            return ImgUrl;
        }



    }
}
