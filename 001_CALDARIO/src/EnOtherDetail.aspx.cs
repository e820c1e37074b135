/*
 * Declares a page with UserLogin, OtherClass and OtherDetail controls, all from
 * CALDARIO.en.Module. Page_Load is empty, so the page class adds no logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Content;
using DataLayer.Components;
using CALDARIO.en.Module;

namespace CALDARIO
{
    public class EnOtherDetail : System.Web.UI.Page
    {
        protected CALDARIO.en.Module.UserLogin userloginmod;
        protected CALDARIO.en.Module.OtherClass otherclassmod;
        protected CALDARIO.en.Module.OtherDetail otherdetailmod;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
