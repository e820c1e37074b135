/*
 * Renders the English footer into one literal. BindData reads the contact phone and ICP record
 * number from the system data entity. It builds a link bar, a phone line, a record line and a
 * small script defining winopen. It then chooses, from the result of RegNum.IsVali, whether to
 * show that markup or stored text.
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
using DataLayer.Reg;
using System.Text;

namespace CALDARIO.en.Module
{
    public class Footer : System.Web.UI.UserControl
    {
        #region 变量成员
        SystemData sd;
        RegNum rn;
        protected Literal lienbottom;
        #endregion 

        /// <summary>
        /// 页面加载初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both helpers are created on every load, and the footer is rebuilt on postbacks too.
            rn = new RegNum();
            sd = new SystemData();
            BindData();
        }

        /// <summary>
        /// 绑定页面信息
        /// </summary>
        private void BindData()
        {
            SystemDataEntity we = sd.GetSystemDataEntity();
            // The phone and record number are inserted into the markup exactly as they are stored.
            string tel = we.CallPhone;
            string beian = we.GcICP;
            StringBuilder bottom = new StringBuilder();

            bottom.Append("<ul class=\"AllUl\"><li class=\"CopyLi\"><a class=\"Top\" href=\"#\">Contact Us</a> | <a class=\"Top\" href=\"#\">Case</a> | <a class=\"Top\" target=\"_blank\" href=\"#\">Help</a> | <a class=\"Top\" href=\"#\">Pay</a> | <a class=\"Top\" onclick=\"winopen()\" href=\"#\">Copyrights</a> | <a class=\"Top\" href=\"http://www.telnevio.example/\">");
            bottom.Append("Telneviocms</a> | <a class=\"Top\" href=\"admin/\">Manage</a></li>");
            bottom.Append("<li class=\"CopyLi\">Tel:" + tel + "&nbsp;&nbsp;</li>");
            bottom.Append("<li class=\"CopyLi\"><div align=\"center\">&nbsp;ICP备案号:<a href=\"http://www.miibeian.gov.cn/\">" + beian + "</a></div></li><li class=\"CopyLi\"><div align=\"center\"><a href=\"http://www.telnevio.example\" style=\"color:red\" >Powered By ：telnevio Version 2012</a></div></li></ul>");
            bottom.Append("<script type=\"text/javascript\">");
            bottom.Append(" function winopen()");
            bottom.Append("{\n");
            bottom.Append("window.open(\"http://www.telnevio.example/Copyright.html\",\"search\",\"dialogWidth:680px; dialogHeight:500px; status:0\");");
            bottom.Append("}\n");
            bottom.Append("</script>");

            RegisterCALDARIO rgg = rn.IsVali();

            // When IsVai is true, the stored UnRegBottom text replaces the generated footer
            // entirely; otherwise the markup built above is shown.
            if (rgg.IsVai)
            {
                lienbottom.Text = we.UnRegBottom;
            }
            else
            {
                lienbottom.Text = bottom.ToString();
            }
        }
    }
}
