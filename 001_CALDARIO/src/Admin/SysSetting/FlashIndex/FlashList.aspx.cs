/*
 * Lists flash pictures in a paged grid and deletes several at once through checkboxes.
 * BindDataList asks FlashPic for one page in descending order and passes the total count to the
 * pager, and a page change simply rebinds. RowCreated puts a checkbox in front of each row.
 * Button2_Click reads the checked IDs back from the form and deletes them one by one.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.SysSetting.FlashIndex
{
    public partial class FlashList : AdminBasePage
    {
        FlashPic fpc;
        protected void Page_Load(object sender, EventArgs e)
        {
           fpc = new FlashPic();
            if (!IsPostBack)
            {
                BindDataList();
            }
        }

        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.OrderType = (int)EnumHelper.OrderType.Desc;
            int total = 0;

            List<FlashPicEntity> flashList = fpc.GetFlashPicList(qp, ref total);

            GridView1.DataSource = flashList;
            GridView1.DataBind();
            // The pager needs the full row count, filled through ref, to work out how many pages
            // exist, e.g. 45 rows at 10 per page gives 5 pages.
            AspNetPager1.RecordCount = total;
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }
        private string SearchTerms
        {
            get
            {
                // The base clause is seeded into ViewState on first read, so it survives
                // postbacks.
                if (this.ViewState["SearchTerms"] == null)
                    this.ViewState["SearchTerms"] = " Where 1=1 ";
                return (string)this.ViewState["SearchTerms"];
            }
            set
            {
                this.ViewState["SearchTerms"] = value;
            }
        }
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int id = 0;
            TableCell TableCell;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The bulk-delete button becomes visible only once a header row is created.
                Button2.Visible = true;
                TableCell = new TableCell();
                TableCell.Width = Unit.Pixel(5);
                TableCell.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, TableCell);
            }
            else
            {
                id = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                TableCell = new TableCell();
                TableCell.Width = Unit.Pixel(5);
                // Every row's checkbox shares the name 'Checkbox', so the browser posts all
                // checked values under that one key as a comma-separated list such as "3,7".
                TableCell.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", id);
                e.Row.Cells.AddAt(0, TableCell);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            this.CheckCurrentRole("LJ0031", PopedomType.Delete);
            string checkedIds = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            string[] idArray = checkedIds.Split(',');
            int n = 0;
            for (int i = 0; i < idArray.Length; i++)
            {

                // Pieces that are not integers are skipped, e.g. "3,x,7" deletes 3 and 7. Delete
                // results are not checked, and the success message follows whatever they return.
                if (int.TryParse(idArray[i], out n))
                {
                    FlashPicEntity fpe = new FlashPicEntity();
                    fpe.DataTable_Action_ = DataTable_Action.Delete;
                    fpe.ID = n;
                    fpc.RUD_FlashPicEntity(fpe);
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", checkedIds), Icon_Type.Success, Common.GetHomeBaseUrl("FlashList.aspx"));
        }

        public string ReturnImgSrc(string urlstr)
        {
            // When CheckHttp accepts the value it is returned as is. Otherwise the application
            // root is prefixed, e.g. "upload/a.jpg" becomes "/app/upload/a.jpg" under "/app".
            if (Common.CheckHttp(urlstr)) return urlstr;
            return string.Format("{0}{1}", Page.ResolveUrl("~/"), urlstr);
        }


    }
}
