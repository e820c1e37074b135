/*
 * Admin page for reordering the direct children of one category. On first load, OnStart lists the
 * children of ProClassID in a list box in their current order. Clicking the submit button runs the
 * client-side selectAll script. Button2_Click then writes ClassOrder from the order of the posted
 * IDs. A header back link returns to the category list for the same ID.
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
using DataLayer.WebControls;
namespace CALDARIO.Admin.zh.Products
{
    public class AdminOderByProClass : DataLayer.AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected Label CatListTitle;
        protected ListBox OrderByListItems;
        protected Button Button2;
        /// <summary>
        /// The parent whose children are ordered; required in the query string.
        /// </summary>
        private int ProClassID = (int)Common.sink("ProClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        private DataLayer.Content.ProClass pc;
        /// <summary>
        /// Client-side id of the list box, made by replacing each '$' in its UniqueID with '_', so
        /// "a$b" becomes "a_b".
        /// </summary>
        public string OrderByListItems_UniqueID;
        protected void Page_Load(object sender, EventArgs e)
        {
            pc = new DataLayer.Content.ProClass();
            OrderByListItems_UniqueID = OrderByListItems.UniqueID.Replace("$", "_");
            // The id is written as a bare JavaScript identifier into the selectAll call that runs
            // before the postback.
            Button2.OnClientClick = string.Format("selectAll({0})", OrderByListItems_UniqueID);
            OnBindButton();
            if (!Page.IsPostBack)
            {
                OnStart();
            }
        }
        private void OnBindButton()
        {
            HeadMenuButtonItem hmbi = new HeadMenuButtonItem();
            hmbi.ButtonIcon = "back.gif";
            hmbi.ButtonName = "返回";
            hmbi.ButtonPopedom = PopedomType.Browse;
            hmbi.ButtonUrl = String.Format("AdminProClass.aspx?ProClassID={0}", ProClassID);
            HeadMenuWebControls1.ButtonList.Add(hmbi);
        }
       
        //开始
        private void OnStart()
        {
            int num = 0;
            QueryParam qp = new QueryParam();
            // Same sort as the renumbering after a delete, so the list shows the current sibling
            // order.
            qp.Orderfld = "ClassLeaf,ClassOrder";
            qp.OrderType = (int)EnumHelper.OrderType.Asc;
            qp.Where = string.Format("Where ClassParentId={0}", ProClassID);
            List<ProClassEntity> proclasslist = pc.GetProClassList(qp, ref num);
            OrderByListItems.DataSource = proclasslist;
            OrderByListItems.DataTextField = "ClassName";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();
            // Rows is set to the item count so every child is visible at once; with no children
            // the default is kept.
            if (proclasslist.Count > 0)
                OrderByListItems.Rows = proclasslist.Count;

            CatListTitle.Text = string.Format("<a href='AdminProClass.aspx'>产品分类列表</a>{0}", pc.GetProClassTitlePath(ProClassID, "AdminProClass.aspx?ProClassID"));
        }
        /// <summary>
        /// 提交更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0011", PopedomType.Edit);
            // Edit permission is already checked; the posted list box value of up to 100000
            // characters is read by its UniqueID.
            string value = (string)Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.Required, DataType.String);
            if (value.Length > 0)
            {
                // Position i gives ClassOrder i+1, so "7,3,9" sets 7 to 1, 3 to 2 and 9 to 3;
                // parts that do not parse as integers are skipped but still take up a position.
                string[] strlist = value.Split(',');
                for (int i = 0; i < strlist.Length; i++)
                {
                    int id;
                    if (int.TryParse(strlist[i], out id))
                        pc.UpdateProClass(string.Format("ClassOrder={0}", i + 1), string.Format("ID={0}", id));
                }
            }
            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序子分类成功!", Icon_Type.None, Common.GetHomeBaseUrl(string.Format("AdminProClass.aspx?ProClassID={0}", ProClassID)));
        }
    }
}
