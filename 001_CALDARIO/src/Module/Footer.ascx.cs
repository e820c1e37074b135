/*
 * Footer control that rebuilds the footer HTML on every load, postbacks included. BindData reads
 * the contact phone and ICP number from the system settings. It builds a default footer containing
 * links, those two values and a small winopen script. The registration check then decides which
 * footer is used: the stored RegBottom text when it passes, otherwise the built default.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Module
{
    public class Footer : DataLayer.BasePage.UserAscx
    {
        protected Literal libottom;
        private DataLayer.Content.SystemData sd;
        private DataLayer.Reg.RegNum rn;
        protected void Page_Load(object sender, EventArgs e)
        {
            rn = new DataLayer.Reg.RegNum();
            sd = new DataLayer.Content.SystemData();
            BindData();
        }
        private void BindData()
        {
            SystemDataEntity sde = sd.GetSystemDataEntity();
            // Phone and ICP are placed into the HTML exactly as stored.
            string Phone = sde.CallPhone;
            string ICP = sde.GcICP;
            StringBuilder sb = new StringBuilder();
            sb.Append("<ul class=\"AllUl\"><li class=\"CopyLi\"><a class=\"Top\" href=\"#\">联系我们</a> | <a class=\"Top\" href=\"#\">用户案例</a> | <a class=\"Top\" target=\"_blank\" href=\"#\">帮助中心</a> | <a class=\"Top\" href=\"#\">汇款方式</a> | <a class=\"Top\" onclick=\"winopen()\" href=\"#\">版权声明</a> | <a class=\"Top\" href=\"http://www.sitebuilder.example/\">");
            sb.Append("星河制作</a> | <a class=\"Top\" href=\"admin/\">后台登录</a></li>");
            sb.Append("<li class=\"CopyLi\">联系方式Tel:"+Phone + "&nbsp;&nbsp;</li>");
            sb.Append("<li class=\"CopyLi\"><div align=\"center\">&nbsp;ICP:<a href=\"http://www.miibeian.gov.cn/\">"+ICP+"</a></div></li><li class=\"CopyLi\"><div align=\"center\"><a href=\"http://www.sitebuilder.example\" style=\"color:red\" >网站技术架构:星河网站管理系统</a></div></li></ul>");
            sb.Append("<script type=\"text/javascript\">");
            sb.Append(" function winopen()");
            sb.Append("{\n");
            sb.Append("window.open(\"http://www.sitebuilder.example/Copyright.html\",\"search\",\"dialogWidth:680px; dialogHeight:500px; status:0\");");
            sb.Append("}\n");
            sb.Append("</script>");
            //调用注册的代码去判断是否为真实授权
            DataLayer.Reg.RegisterCALDARIO ral= rn.IsVali();
            // When IsVai is true, the built string is discarded and only RegBottom is output.
            if (ral.IsVai)
            {
                libottom.Text = sde.RegBottom;
            }
            else
            {
                libottom.Text = sb.ToString();
            }
            
            
        }
    }
}
