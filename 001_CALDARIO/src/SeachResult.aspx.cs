/*
 * Search results page made of login, search, category and result user controls declared as fields.
 * Its own load handler is empty, so nothing is done at page level.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.BasePage;
using CALDARIO.Module;

namespace CALDARIO
{
    /*-CALDARIO----------搜索结果-*/
    public class SeachResult :System.Web.UI.Page
    {
        protected CALDARIO.Module.UserLogin userloginmod;
        protected CALDARIO.Module.Seach seachmod;
        protected CALDARIO.Module.ProClass proclassmod;
        protected CALDARIO.Module.seachResult seachresultmod;

        /*---------页面开始初始化---------*/
        protected void Page_Load(object sender, EventArgs e)
        {
          
          
        }


    }
}
