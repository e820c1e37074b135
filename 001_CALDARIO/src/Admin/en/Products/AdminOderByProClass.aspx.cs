/*
 * Admin page for reordering the direct subcategories of one EnProClass category. OnStart lists the
 * children of ProClassID in a ListBox, in their current EnClassLeaf, EnClassOrder order. Button2's
 * client click first calls selectAll with the box's client ID. Button2_Click then writes each
 * posted ID's position as its new EnClassOrder.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;

namespace CALDARIO.Admin.en.Products
{
    public partial class AdminOderByProClass : DataLayer.AdminBasePage
    {
        int ProClassID = (int)Common.sink("ProClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        EnProClass pc;
        public string OrderByListItems_UniqueID;

        protected void Page_Load(object sender, EventArgs e)
        {
            pc = new EnProClass();

            // The client ID is made by turning the $ separators of the UniqueID into underscores
            // (a$b becomes a_b). It is passed as the argument of selectAll in Button2's client
            // click.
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
            HeadMenuButtonItem menu_Back = new HeadMenuButtonItem();
            menu_Back.ButtonIcon = "back.gif";
            menu_Back.ButtonName = "返回";
            menu_Back.ButtonPopedom = PopedomType.Browse;
            menu_Back.ButtonUrl = string.Format("EnAdminProClass.aspx?ProClassID={0}", ProClassID);
            this.HeadMenuWebControls1.ButtonList.Add(menu_Back);
        }

        private void OnStart()
        {
            int Total = 0;
            QueryParam qp=new QueryParam ();
            qp.Orderfld ="EnClassLeaf,EnClassOrder";
            qp.OrderType =(int)EnumHelper.OrderType.Asc;
            qp.Where =string.Format("Where EnClassParentId={0}",ProClassID);

            List<EnProClassEntity> pcelist = pc.GetEnProClassList(qp, ref Total);
            OrderByListItems.DataSource = pcelist;
            OrderByListItems.DataTextField = "EnClassName";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();

            // The box grows to show every child; with no children, Rows keeps its markup value.
            if (pcelist.Count > 0)
                OrderByListItems.Rows = pcelist.Count;


            CatListTitle.Text = string.Format("<a href='EnAdminProClass.aspx'>产品分类列表</a>{0}", pc.GetEnProClassTitlePath(ProClassID, "EnAdminEditProClass.aspx?ProClassID"));
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0012", PopedomType.Edit);
            // The browser posts only selected options, comma-joined in list order, under the
            // ListBox's UniqueID; the length argument is 100000.
            string lst = (string)Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.Required, DataType.String);
            if (lst.Length > 0)
            {
                string[] IDs = lst.Split(',');

                for (int i = 0; i < IDs.Length; i++)
                {
                    int id;
                    if (int.TryParse(IDs[i], out id))
                    {
                        // Position becomes the order: posting "12,7,30" sets 12 to 1, 7 to 2 and
                        // 30 to 3. An unparsable entry is skipped but still uses up its position.
                        pc.UpdateEnProClass(string.Format("EnClassOrder={0}", i + 1), string.Format("ID={0}", id));
                    }
                }
            }
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序子分类成功!", Icon_Type.Error, Common.GetHomeBaseUrl(string.Format("EnAdminProClass.aspx?ProClassID={0}", ProClassID)));
        }
    }
}
