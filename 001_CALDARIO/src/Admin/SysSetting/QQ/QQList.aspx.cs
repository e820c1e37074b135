/*
 * Admin page with a paged grid of contact rows where CType is 1, plus a form for the single
 * contact that GetMsnEntity returns. BindDataList fills both the grid and the form. It runs on
 * first load and again whenever the pager changes page. GridView1_RowCreated adds a checkbox
 * column. Button2_Click deletes every checked ID, and button1_Click saves the form's contact with
 * fixed settings.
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
using DataLayer.Components;
using DataLayer.WebControls;
using System.Collections.Generic;

namespace CALDARIO.Admin.SysSetting.QQ
{
    public class QQList : AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected GridView GridView1;
        protected AspNetPager AspNetPager1;
        protected Button Button2;
        protected TabOptionItem TabOptionItem2;
        protected TextBox Num_Input;
        protected TextBox AsName_Input;
        protected TextBox OnLine_Input;
        protected TextBox UnLine_Input;
        protected Button Button1;

        /// <summary>
        /// Created in Page_Load on every request before any handler uses it.
        /// </summary>
        private QQSet qs;

        protected void Page_Load(object sender, EventArgs e)
        {
            qs = new QQSet();
            if (!this.IsPostBack)
            {
                BindDataList();
            }
        }

        private void BindDataList()
        {
            QueryParam qp = new QueryParam();
            // The pager supplies the page index and size; after the query, RecordCount comes back
            // by reference and is handed to the pager so it can draw its page links.
            qp.PageIndex = AspNetPager1.CurrentPageIndex;
            qp.PageSize = AspNetPager1.PageSize;
            qp.OrderType = (int)EnumHelper.OrderType.Desc;
            // A literal filter restricts the grid to rows whose CType is 1.
            qp.Where = " where CType = 1";
            int RecordCount = 0;
            List<QQContactEntity> qqList = qs.GetQQContactList(qp, ref RecordCount);
            GridView1.DataSource = qqList;
            GridView1.DataBind();
            AspNetPager1.RecordCount = RecordCount;

            // The form is refilled on every bind, so changing pages overwrites anything typed into
            // the text boxes but not yet saved.
            QQContactEntity q = qs.GetMsnEntity();
            Num_Input.Text = q.Num;
            AsName_Input.Text = q.AsName;
            OnLine_Input.Text = q.OnLine;
            UnLine_Input.Text = q.UnLine;
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindDataList();
        }

        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            int uid = 0;
            TableCell tc;
            // The header row gets the select-all box, and Button2 becomes visible here, so the
            // batch-delete button appears only when the grid creates a header row.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                Button2.Visible = true;
                tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                tc.Text = " <input id='CheckboxAll' value='0' type='checkbox' onclick='SelectAll()'/>";
                e.Row.Cells.AddAt(0, tc);
            }
            else
            {
                // Every other row gets a checkbox whose value is its ID. All the checkboxes share
                // the name Checkbox, so the browser posts the checked values under one key,
                // comma-separated, e.g. "3,8,12".
                uid = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "ID"));
                tc = new TableCell();
                tc.Width = Unit.Pixel(5);
                tc.Text = string.Format(" <input name='Checkbox' id='Checkbox' value='{0}' type='checkbox' />", uid);
                e.Row.Cells.AddAt(0, tc);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0032", PopedomType.Delete);
            // The combined ID list is required and limited to 2000 characters.
            string idList = (string)Common.sink("Checkbox", MethodType.Form, 2000, (int)DataRequired.Required, DataType.String);
            string[] sIDs = idList.Split(',');
            int id = 0;
            for (int i = 0; i < sIDs.Length; i++)
            {
                // Pieces that do not parse as integers are skipped rather than stopping the batch.
                if (int.TryParse(sIDs[i], out id))
                {
                    QQContactEntity q = new QQContactEntity();
                    q.DataTable_Action_ = DataTable_Action.Delete;
                    q.ID = id;
                    qs.RUD_QQContactEntity(q);
                }
            }
            // The message shows the raw posted list, not a count of rows actually deleted.
            EventMessage.MessageBox((int)MessageType.Success, "批量删除成功", string.Format("批量删除({0})成功!", idList), Icon_Type.Success, Common.GetHomeBaseUrl("QQList.aspx"));
        }

        protected void button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0032", PopedomType.Edit);
            // The existing contact is loaded first, then its editable fields are replaced with the
            // posted values.
            QQContactEntity q = qs.GetMsnEntity();
            q.Num = (string)Common.sink(Num_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.String);
            q.AsName = (string)Common.sink(AsName_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
            q.OnLine = (string)Common.sink(OnLine_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
            q.UnLine = (string)Common.sink(UnLine_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);

            // State, Skin and CType are always set to these fixed values, whatever the stored
            // record held.
            q.State = 1;
            q.Skin = "1";
            q.CType = 2;
            int result = 0;
            result = qs.Insert_Update_MsnEntity(q);
            // When the save reports no affected rows, no message is shown and the page simply
            // renders again.
            if (result > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("QQList.aspx"));
            }
        }
    }
}
