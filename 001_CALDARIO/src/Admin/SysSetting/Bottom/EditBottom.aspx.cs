/*
 * Edits the two stored site footer HTML blocks through two rich text editors. On the first load
 * BindData reads the system data record. When the registration check passes, it shows the stored
 * RegBottom in fckbottom and UnRegBottom in fckenbottom. Otherwise both editors get built-in
 * Chinese and English footers, with the record's phone number and ICP number filled in. Each save
 * button repeats the registration check, then the Edit role check, and writes only its own
 * editor's field back to the record.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer.Content;
using DataLayer.WebControls;
using DataLayer;
using DataLayer.Components;
using DataLayer.Reg;

namespace CALDARIO.Admin.SysSetting.Bottom
{
    public partial class EditBottom : AdminBasePage
    {
        SystemData sd;
        /// <summary>
        /// These two values are set and read only within BindData, while the default footers are
        /// built.
        /// </summary>
        private string strCallPhone = "";
        private string strGcICP = "";
        RegNum rn;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Created on every request because both save handlers use these objects as well as
            // BindData.
            rn = new RegNum();
            sd = new SystemData();
            if (!IsPostBack) BindData();
        }

        private void BindData()
        {
            SystemDataEntity s = sd.GetSystemDataEntity();
            strCallPhone = s.CallPhone;
            strGcICP = s.GcICP;
            System.Text.StringBuilder strCn = new System.Text.StringBuilder();
            strCn.Append("<ul class=\"AllUl\"><li class=\"CopyLi\"><a class=\"Top\" href=\"#\">联系我们</a> | <a class=\"Top\" href=\"#\">用户案例</a> | <a class=\"Top\" target=\"_blank\" href=\"#\">帮助中心</a> | <a class=\"Top\" href=\"#\">汇款方式</a> | <a class=\"Top\" onclick=\"winopen()\" href=\"#\">版权声明</a> | <a class=\"Top\" href=\"http://www.cms-vendor.example/\">");
            strCn.Append("示例制作</a> | <a class=\"Top\" href=\"admin/\">后台登录</a></li>");
            strCn.Append("<li class=\"CopyLi\">联系方式Tel:" + strCallPhone + "&nbsp;&nbsp;</li>");
            strCn.Append("<li class=\"CopyLi\"><div align=\"center\">&nbsp;ICP备案号:<a href=\"http://www.miibeian.gov.cn/\">" + strGcICP + "</a></div></li><li class=\"CopyLi\"><div align=\"center\"><a href=\"http://www.cms-vendor.example\" style=\"color:red\" >网站技术架构:示例网站管理系统</a></div></li></ul>");
            strCn.Append("<script type=\"text/javascript\">");
            strCn.Append(" function winopen()");
            strCn.Append("{\n");
            strCn.Append("window.open(\"http://www.cms-vendor.example/Copyright.html\",\"search\",\"dialogWidth:680px; dialogHeight:500px; status:0\");");
            strCn.Append("}\n");
            strCn.Append("</script>");
            // Same layout as strCn but with English labels, so both editors start from matching
            // footers.
            System.Text.StringBuilder strEn = new System.Text.StringBuilder();
            strEn.Append("<ul class=\"AllUl\"><li class=\"CopyLi\"><a class=\"Top\" href=\"#\">Contact Us</a> | <a class=\"Top\" href=\"#\">Case</a> | <a class=\"Top\" target=\"_blank\" href=\"#\">Help</a> | <a class=\"Top\" href=\"#\">Pay</a> | <a class=\"Top\" onclick=\"winopen()\" href=\"#\">Copyrights</a> | <a class=\"Top\" href=\"http://www.cms-vendor.example/\">");
            strEn.Append("Examplecms</a> | <a class=\"Top\" href=\"admin/\">Manage</a></li>");
            strEn.Append("<li class=\"CopyLi\">Tel:" + strCallPhone + "&nbsp;&nbsp;</li>");
            strEn.Append("<li class=\"CopyLi\"><div align=\"center\">&nbsp;ICP:<a href=\"http://www.miibeian.gov.cn/\">" + strGcICP + "</a></div></li><li class=\"CopyLi\"><div align=\"center\"><a href=\"http://www.cms-vendor.example\" style=\"color:red\" >Powered By ：Examplecms Version 2012</a></div></li></ul>");
            strEn.Append("<script type=\"text/javascript\">");
            strEn.Append(" function winopen()");
            strEn.Append("{\n");
            strEn.Append("window.open(\"http://www.cms-vendor.example/Copyright.html\",\"search\",\"dialogWidth:680px; dialogHeight:500px; status:0\");");
            strEn.Append("}\n");
            strEn.Append("</script>");
            // Both defaults are built on every first load, but they reach the editors only when
            // IsVai is false.
            RegisterCALDARIO Rl = rn.IsVali();
            if (Rl.IsVai)//判断用户是否为机构用户
            {
                // fckbottom pairs with RegBottom and fckenbottom pairs with UnRegBottom, which are
                // the same pairs the two save handlers write back.
                fckbottom.Value = s.RegBottom;
                fckenbottom.Value = s.UnRegBottom;
            }
            else
            {
                fckbottom.Value = strCn.ToString();
                fckenbottom.Value = strEn.ToString();
            }
        }


        protected void Button1_Click(object sender, EventArgs e)
        {
            // The registration check runs before the role check, so an unregistered install gets
            // the refusal message whatever rights the user has.
            RegisterCALDARIO Rl = rn.IsVali();
            if (Rl.IsVai)//判断用户是否为机构用户
            {
                CheckCurrentRole("LJ0036", PopedomType.Edit);
                int ReturnNum = 0;
                // The record is read fresh and only RegBottom is changed, so UnRegBottom keeps its
                // stored value.
                SystemDataEntity ent = sd.GetSystemDataEntity();
                ent.RegBottom = fckbottom.Value;
                ent.DataTable_Action_ = DataTable_Action.Update;
                ReturnNum = sd.RUD_SystemDataEntity(ent);
                // A positive return from the update counts as success, and zero or less shows the
                // failure message; either box returns to this page.
                if (ReturnNum > 0)
                {
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EditBottom.aspx"));
                }
                else
                {
                    EventMessage.MessageBox((int)MessageType.Success, "操作失败", "修改失败!", Icon_Type.Error, Common.GetHomeBaseUrl("EditBottom.aspx"));
                }
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作失败", "对不起,未注册用户不能修改底部!!!", Icon_Type.Error, Common.GetHomeBaseUrl("EditBottom.aspx"));
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            RegisterCALDARIO Rl = rn.IsVali();
            if (Rl.IsVai)//判断用户是否为机构用户
            {
                CheckCurrentRole("LJ0036", PopedomType.Edit);
                int ReturnNum = 0;
                SystemDataEntity ent = sd.GetSystemDataEntity();
                // Mirror of Button1_Click for the second editor: only UnRegBottom is replaced, and
                // RegBottom keeps its stored value.
                ent.UnRegBottom = fckenbottom.Value;
                ent.DataTable_Action_ = DataTable_Action.Update;
                ReturnNum = sd.RUD_SystemDataEntity(ent);

                if (ReturnNum > 0)
                {
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EditBottom.aspx"));
                }
                else
                {
                    EventMessage.MessageBox((int)MessageType.Success, "操作失败", "修改失败!", Icon_Type.Error, Common.GetHomeBaseUrl("EditBottom.aspx"));
                }
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作失败", "对不起,未注册用户不能修改底部!!!", Icon_Type.Error, Common.GetHomeBaseUrl("EditBottom.aspx"));
            }
        }

    }
}
