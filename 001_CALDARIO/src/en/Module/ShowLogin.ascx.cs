/*
 * English login display control whose load handler is empty, so it does nothing server-side.
 */
using System;
using System.Web;
using System.Web.UI;

namespace CALDARIO.en.Module
{
    /*-----英文版----显示登陆模块-CALDARIO----------*/
    public class ShowLogin : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
