/*
 * English contact control that, on first load, copies the phone, email, Add and Post values from
 * the system settings into public fields; on postback they stay empty strings.
 */
using System;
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
    public class CallUs : System.Web.UI.UserControl
    {
        public string Phone = "";
        public string Email = "";
        public string Add = "";
        public string Post = "";
        private DataLayer.Content.SystemData sd;
        protected void Page_Load(object sender, EventArgs e)
        {
            sd = new DataLayer.Content.SystemData();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private void BindData()
        {
            SystemDataEntity sde = sd.GetSystemDataEntity();
            Phone = sde.CallPhone;
            Email = sde.GcEmail;
            Add = sde.GcAdd;
            Post = sde.GcPost;
        }
    }
}
