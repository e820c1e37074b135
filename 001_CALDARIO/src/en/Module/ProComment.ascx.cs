  /*
   * English product comment control: on the first load it lists the comments stored for the ProId
   * in the query string, and its submit button stores a new comment for that product. Each field
   * is read through sinkFont with a label, a length limit, whether it is required and a type. The
   * entity is inserted through RUD_ProCommentEntity with the current time and the client IP.
   */
  using System;
  using System.Collections.Generic;
  using System.Web;
  using System.Web.Security;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;
  using System.Web.UI.WebControls.WebParts;
  using DataLayer;
  
  namespace CALDARIO.en.Module
  {
      public class ProComment : System.Web.UI.UserControl
      {
          protected System.Web.UI.WebControls.Repeater rpcommentlist;
          protected System.Web.UI.WebControls.Button btSub;
          private int ProId = (int)DataLayer.Common.sink("ProId", DataLayer.MethodType.Request, 10, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Int32);
          private DataLayer.Content.ProComment pct;
          protected void Page_Load(object sender, EventArgs e)
          {
              pct = new DataLayer.Content.ProComment();
              if (!IsPostBack)
              {
                  BindCommentData();
              }
  
          }
          private void BindCommentData()
          {
              DataLayer.Components.QueryParam qp = new DataLayer.Components.QueryParam();
              qp.Orderfld = "PAddDate desc";
              qp.OrderType = (int)EnumHelper.OrderType.Desc;
              qp.Where = " where ProId = @p0 and PLanguang = 0"; // this English product's comments
              int count = 0;
              // ProId is passed as the value of @p0 in the Where fragment rather than pasted into
              // the SQL text.
              List<DataLayer.Components.ProCommentEntity> list = this.pct.GetProCommentList(qp, ref count, this.ProId);
              rpcommentlist.DataSource = list;
              rpcommentlist.DataBind();
          }
  
          protected void btSub_Click(object sender, EventArgs e)
          {
              int result = 0;
              DataLayer.Components.ProCommentEntity pce = new DataLayer.Components.ProCommentEntity();
              // Limits are 100 characters for the title, 10 for the user name, 100 for the email
              // and 400 for the content; all four are required, and the email is checked as an
              // Email type.
              pce.PTitle = (string)DataLayer.Common.sinkFont("主题","PTitle_Input", DataLayer.MethodType.Form, 100,(int)DataLayer.DataRequired.Required, DataLayer.DataType.String);
              pce.PUserName = (string)DataLayer.Common.sinkFont("用户名", "PUserName_Input", DataLayer.MethodType.Form, 10, (int)DataLayer.DataRequired.Required, DataLayer.DataType.String);
              pce.PEmail = (string)DataLayer.Common.sinkFont("Email", "PEmail_Input", DataLayer.MethodType.Form, 100, (int)DataLayer.DataRequired.Required, DataLayer.DataType.Email);
              // PLanguang Language.En tags the comment as coming from the English pages.
              pce.PLanguang = (int)Language.En;
              pce.PContent = (string)DataLayer.Common.sinkFont("内容", "PContent_Input", DataLayer.MethodType.Form, 400, (int)DataLayer.DataRequired.Required, DataLayer.DataType.String);
              // The product comes from the query string, not the form, and the time and IP are set
              // on the server.
              pce.ProId = this.ProId;
              pce.PAddDate = DateTime.Now;
              pce.PUsserIp = DataLayer.Common.GetIPAddress();
              pce.DataTable_Action_ = DataLayer.DataTable_Action.Insert;
              result = pct.RUD_ProCommentEntity(pce);
              // Only a positive insert result shows the message and sends the user to the
              // product's detail page; otherwise no message is shown and the list is not rebound
              // on this postback.
              if (result > 0)
              {
                  DataLayer.Common.MessBox("提交成功", string.Format("EnProDetail.aspx?ProId={0}", ProId), System.Web.HttpContext.Current);
              }
          }
      }
  }
