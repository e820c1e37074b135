/*
 * Lists, in a repeater, the child product classes of the class named by the ProClassId query
 * value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using System.Collections.Generic;
using DataLayer.Components;

namespace CALDARIO.Module
{
    public class ShowProClass : System.Web.UI.UserControl
    {
        /// <summary>
        /// Read when the control is constructed; optional, and passed straight to
        /// GetProClassChildList.
        /// </summary>
        int ProClassId = (int)Common.sink("ProClassId", MethodType.QueryString, 10, (int)DataRequired.NoRequired,DataType.Int32);
        DataLayer.Content.ProClass pc;
        protected Repeater rpProClass;

        protected void Page_Load(object sender, EventArgs e)
        {
            pc = new DataLayer.Content.ProClass();
            // Binds only on first load; postbacks keep the repeater's existing items without
            // querying again.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        private void BindData()
        {
            int rc = 0;
            List<ProClassEntity> list = pc.GetProClassChildList(ProClassId,ref rc);
            rpProClass.DataSource = list;
            rpProClass.DataBind();
        }
    }
}
