using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CALDARIO
{
    /// <summary>
    /// 提示框
    /// </summary>
	public class Error : System.Web.UI.Page
	{
        #region 事件
        /// <summary>
        /// 事件：Page_Load
        /// </summary>
		protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion

}
}
