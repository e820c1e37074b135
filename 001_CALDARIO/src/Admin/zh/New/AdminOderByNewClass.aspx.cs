/*
 * Lets an administrator reorder the direct child categories of one news category. The parent
 * NewClassID is a required query value. On first load its children are listed in a ListBox sorted
 * by ClassLeaf then ClassOrder, with a linked path to the category above. On save, the posted
 * ListBox values are taken in posted order, each ID's ClassOrder is set to its 1-based position,
 * and the page leads back to the category view.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.zh.New
{
    /// <summary>
    /// 新闻分类排序
    /// </summary>
    public class AdminOderByNewClass : DataLayer.AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected Label CatListTitle;
        protected ListBox OrderByListItems;
        protected Button Button2;
        NewClass nc;
        int NewClassID = (int)Common.sink("NewClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        public string OrderByListItems_UniqueID;
        protected void Page_Load(object sender, EventArgs e)
        {
            nc = new NewClass();
            // The rendered element id replaces the "$" separators of UniqueID with "_", and the
            // save button passes that id to the client-side selectAll call before posting.
            OrderByListItems_UniqueID = OrderByListItems.UniqueID.Replace("$", "_");
            Button2.OnClientClick = string.Format("selectAll({0})", OrderByListItems_UniqueID);
            // The back button is added on every request, postbacks included, so it shows after any
            // round trip.
            OnBindButton();
            if (!Page.IsPostBack)
            {
                OnStart();
            }

        }

        private void OnBindButton()
        {
            HeadMenuButtonItem bt = new HeadMenuButtonItem();
            bt.ButtonIcon = "back.gif";
            bt.ButtonName = "返回";
            bt.ButtonPopedom = PopedomType.Browse;
            bt.ButtonUrl = string.Format("AdminNewClass.aspx?NewClassID={0}", NewClassID);
            HeadMenuWebControls1.ButtonList.Add(bt);
        }

        private void OnStart()
        {
            int rescount = 0;
            QueryParam qp = new QueryParam();
            qp.Orderfld = "ClassLeaf,ClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.Where = string.Format("Where ClassParentId={0}", NewClassID);
            List<NewClassEntity> rc = nc.GetNewClassList(qp, ref rescount);
            OrderByListItems.DataSource = rc;
            OrderByListItems.DataTextField = "ClassName";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();
            // Sizes the list to its item count so every child shows without scrolling. An empty
            // result keeps the control's own Rows value.
            if (rc.Count > 0)
                OrderByListItems.Rows = rc.Count;
            this.CatListTitle.Text = string.Format("<a href='AdminNewClass.aspx'>新闻分类列表</a>{0}", nc.GetNewClassTitlePath(NewClassID, "AdminNewClass.aspx?NewClassId"));

        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0001", PopedomType.Edit);
            // A ListBox posts its selected values under its UniqueID, and they arrive here as one
            // comma-joined string. Items not posted keep their stored ClassOrder.
            string ids = (string)Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.NoRequired, DataType.String);
            if (ids.Length > 0)
            {
                ///根据前台传来的id的顺序进行排序,并更新数据库数据
                string[] arr = ids.Split(',');
                for (int i = 0; i < arr.Length; i++)
                {
                    int id;
                    if (int.TryParse(arr[i], out id))
                    {
                        // Position i becomes ClassOrder i+1. Example: posted "7,3,9" gives 7 the
                        // value 1, 3 the value 2 and 9 the value 3. A non-numeric piece is skipped
                        // but still uses up its position number.
                        nc.UpdateNewClass(string.Format("ClassOrder={0}", (i + 1)), string.Format("ID={0}", id));
                    }
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序子分类成功!", Icon_Type.Success, Common.GetHomeBaseUrl(string.Format("AdminNewClass.aspx?NewClassID={0}", NewClassID)));
        }
    }
}
