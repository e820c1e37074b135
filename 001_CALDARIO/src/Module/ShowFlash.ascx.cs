/*
 * Collects every FlashPicEntity row into ImagesPath as a string of JavaScript statements. These
 * push each picture's URL, link and title onto roll_pic_ary[0], [1] and [2].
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
///Showflash 的摘要说明
/// </summary>
namespace CALDARIO.Module
{
    public class ShowFlash: System.Web.UI.UserControl
    {
        FlashPic flp;     //聚合闪光类

        public  String ImagesPath = "";

        /// <summary>
        /// Page_Load方法
        /// </summary>
        /// <param name="sender">引发事件的对象。</param>
        /// <param name="e">包含事件数据的对象。</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            flp = new FlashPic();
            // On postback BindData is skipped, so ImagesPath stays empty for that request.
            if (!IsPostBack) BindData();
        }

        /// <summary>
        /// BindData方法
        /// </summary>
        void BindData()
        {
            int count=0;
            List<FlashPicEntity> flps=flp.GetFlashPicList(new QueryParam(),ref count);
            foreach (FlashPicEntity flpe in flps)
            {
                // Three pushes per row keep the three arrays aligned by index, so two rows give
                // six statements. Only the link is wrapped in the script's escape() call.
                string strvalue = string.Format("roll_pic_ary[0].push(\"{0}\");roll_pic_ary[1].push(escape(\"{1}\"));roll_pic_ary[2].push(\"{2}\");",
                   flpe.PicUrl,flpe.PicHref,flpe.PicTitle);
                ImagesPath += strvalue;
            }
        }
    }
}
