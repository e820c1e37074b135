/*
 * Lists and accepts comments for the product given by the ProId query string. On the first request
 * BindCommentData loads that product's comments with PLanguang 1, newest first, into
 * rpcommentlist. The submit button builds a new comment from posted form fields and stamps
 * language, product ID, current time and client IP. It then inserts the comment, and on a positive
 * result shows a message that returns the user to that product's detail page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Module
{
    public class ProComment : System.Web.UI.UserControl
    {
        protected Repeater rpcommentlist;
        protected Button btSub;

        //url传递产品ID
        private int ProId = (int)Common.sink("ProId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);

        //产品评论对象
        private DataLayer.Content.ProComment pct;

        /*----加载页面----*/
        protected void Page_Load(object sender, EventArgs e)
        {
            //实例化产品评论
            pct = new DataLayer.Content.ProComment();


            if (!IsPostBack)
            {
                //绑定留言版的数据
                BindCommentData();

            }
        }

        /*----绑定留言----*/
        private void BindCommentData()
        {

            QueryParam Qp = new QueryParam();
            Qp.Orderfld = "PAddDate desc";
            Qp.OrderType = (int)EnumHelper.OrderType.Desc;
            // The where clause holds a @p0 parameter, and ProId is passed as the extra argument to
            // GetProCommentList.
            Qp.Where = " where ProId = @p0 and PLanguang = 1"; //本产品的中文评论



            int DataCount = 0; //返回记录数

            //进行查询
            List<ProCommentEntity> commentList = pct.GetProCommentList(Qp, ref DataCount, ProId);

            rpcommentlist.DataSource = commentList;
            rpcommentlist.DataBind();
        }

        //留言版插入控制
        protected void btSub_Click(object sender, EventArgs e)
        {

            //返回
            int result = 0;
            //实例化
            ProCommentEntity pce = new ProCommentEntity();


            // Each field is read by name from the posted form through Common.sinkFont with a
            // display label, a maximum length (title 100, user name 10, email 100, content 400), a
            // required flag and a type; the email field uses the Email type.
            pce.PTitle = (string)Common.sinkFont("主题", "PTitle_Input", MethodType.Form, 100, (int)DataRequired.Required, DataType.String);//标题
            pce.PUserName = (string)Common.sinkFont("用户名", "PUserName_Input", MethodType.Form, 10, (int)DataRequired.Required, DataType.String);//用户
            pce.PEmail = (string)Common.sinkFont("Email", "PEmail_Input", MethodType.Form, 100, (int)DataRequired.Required, DataType.Email);//用户Email
            pce.PLanguang = (int)Language.Font; //语言版本
            pce.PContent = (string)Common.sinkFont("内容", "PContent_Input", MethodType.Form, 400, (int)DataRequired.Required, DataType.String);//用户内容
            pce.ProId = ProId;  //产品ID
            pce.PAddDate = DateTime.Now; //提交的时间
            pce.PUsserIp = Common.GetIPAddress(); //用户IP
            pce.DataTable_Action_ = DataTable_Action.Insert;
            result = pct.RUD_ProCommentEntity(pce);
            // A result of zero or less shows no message.
            if (result > 0)
            {
                Common.MessBox("提交成功", string.Format("ProDetail.aspx?ProId={0}", ProId), HttpContext.Current);
            }



        }
    }
}
