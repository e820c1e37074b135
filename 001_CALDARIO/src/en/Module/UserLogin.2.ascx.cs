#region
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Components;
using DataLayer;
using DataLayer.Content;
#endregion

namespace CALDARIO.en.Module
{
    public partial class UserLogin : System.Web.UI.UserControl
    {
    }
}
