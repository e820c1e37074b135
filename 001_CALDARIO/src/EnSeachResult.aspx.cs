/*
 * Hosts the English login, search, product class and search result user controls; the page adds no
 * logic of its own on load.
 */
using System;

using DataLayer;
using DataLayer.WebControls;

namespace CALDARIO
{
    public class EnSeachResult : System.Web.UI.Page
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.Seach seachmod;
        protected CALDARIO.en.Module.ProClass proclassmod;
        protected CALDARIO.en.Module.seachResult seachresultmod;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
