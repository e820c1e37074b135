/*
 * Declares a user control with an empty Page_Load; the class holds no fields and runs no logic.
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

/// <summary>
///Userregister 的摘要说明
/// </summary>
namespace CALDARIO.en.Module
{
    public class Userregister : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
