/*
 * Admin page for reordering the direct child classes of one download class, which is named by
 * DownClassID in the query string. Page_Load adds a back button on every request and fills the
 * list box only on the first load. Button2 posts the list order and writes each item's position
 * back as EnClassOrder, then shows a message linking to the class list.
 */
#region
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;
using CALDARIO;
#endregion
namespace CALDARIO.Admin.en.Down
{
    public partial class EnAdminOrderByDownClass : DataLayer.AdminBasePage
    {
        /// <summary>
        /// Read by a field initializer when the page object is built, before Page_Load, so every
        /// method can use it; it is passed to sink as required.
        /// </summary>
        int DownClassID = (int)Common.sink("DownClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        EnDownClass nc;
        public string OrderByListItems_UniqueID;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            nc = new EnDownClass();
            OrderByListItems_UniqueID = OrderByListItems.UniqueID.Replace("$", "_");
            Button2.OnClientClick = string.Format("selectAll({0})", OrderByListItems_UniqueID);
            OnBindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }

        private void OnBindButton()
        {
            HeadMenuButtonItem mbc = new HeadMenuButtonItem();
            mbc.ButtonIcon = "back.gif";
            mbc.ButtonName = "返回";
            mbc.ButtonPopedom = PopedomType.Browse;
            // The back button returns to the class list for the same DownClassID.
            mbc.ButtonUrl = string.Format("EnAdminDownClass.aspx?DownClassID={0}", DownClassID);
            HeadMenuWebControls1.ButtonList.Add(mbc);
        }

        /// <summary>
        /// Loads the rows whose EnClassParentId equals DownClassID, sorted by EnClassLeaf and then
        /// EnClassOrder. Rows matches the count, unless the list is empty, because ListBox.Rows
        /// rejects zero. CatListTitle becomes a link to the class list followed by the title path
        /// that GetEnDownClassTitlePath builds for this class.
        /// </summary>
        private void OnStart()
        {
            int Total = 0;

            QueryParam qp = new QueryParam();
            qp.Orderfld = "EnClassLeaf,EnClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.Where = string.Format("Where EnClassParentId={0}", DownClassID);

            List<EnDownClassEntity> list = nc.GetEnDownClassList(qp, ref Total);
            OrderByListItems.DataSource = list;
            OrderByListItems.DataTextField = "EnClassName";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();
            //行数
            if (list.Count > 0)
                OrderByListItems.Rows = list.Count;

            CatListTitle.Text = string.Format("<a href='EnAdminDownClass.aspx'>下载分类列表</a>{0}", nc.GetEnDownClassTitlePath(DownClassID, "EnAdminEditDownClass.aspx?DownClassID"));
        }



        /// <summary>
        /// Requires the Edit right. Each ID that parses gets EnClassOrder = its index + 1. Example:
        /// "15,8" sets ID 15 to 1 and ID 8 to 2. Parts that fail to parse are skipped but still use
        /// up a position number.
        /// </summary>
        protected void Button2_Click(object sender, System.EventArgs e)
        {
            CheckCurrentRole("LJ0007", PopedomType.Edit);
            string orderedIds = (string)Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.Required, DataType.String);
            if (orderedIds.Length > 0)
            {
                string[] strArray = orderedIds.Split(',');
                for (int i = 0; i < strArray.Length; i++)
                {
                    int id;
                    if (int.TryParse(strArray[i], out id))
                    {
                        nc.UpdateEnDownClass(string.Format("EnClassOrder={0}", i + 1), string.Format("ID={0}", id));
                    }
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序子分类成功!", Icon_Type.Success, Common.GetHomeBaseUrl(string.Format("EnAdminDownClass.aspx?EnDownClassID={0}", DownClassID)));
        }
    }
}
