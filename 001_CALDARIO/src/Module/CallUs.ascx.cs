/*
 * User control that, on the first load only, reads the system settings entity and copies its
 * phone, email, address and post fields into public strings for the markup. On postbacks BindData
 * does not run, so these strings remain empty.
 */
#region
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;

#endregion

namespace CALDARIO.Module
{
    public class CallUs : System.Web.UI.UserControl
    {
        SystemData sd;

        public string Phone = "";
        public string Email = "";
        public string Add = "";
        public string Post = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            sd = new SystemData();
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            SystemDataEntity sysentity = sd.GetSystemDataEntity();
            Phone = sysentity.CallPhone;
            Email = sysentity.GcEmail;
            Add = sysentity.GcAdd;
            Post = sysentity.GcPost;
        }
    }
}
