/*
 * Admin page for reordering the direct children of one other-class node. On first load it lists
 * the children of the OtherClassID node in a list box. On submit it reads back the posted ID
 * sequence and writes each child's 1-based position into ClassOrder. Page_Load builds the data
 * object and the back button on every request, and binds the list only on the first request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DataLayer;
using DataLayer.Components;
using DataLayer.WebControls;
using System.Collections.Generic;

namespace CALDARIO.Admin.zh.Others
{
    public class AdminOrderByOtherClass : DataLayer.AdminBasePage
    {
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected System.Web.UI.WebControls.Label CatListTitle;
        protected System.Web.UI.WebControls.ListBox OrderByListItems;
        protected System.Web.UI.WebControls.Button Button2;

        DataLayer.Content.OtherClass oc;

        public string OrderByListItems_UniqueID;

        protected void Page_Load(object sender, EventArgs e)
        {

            oc = new DataLayer.Content.OtherClass();

            // This is the list box's UniqueID with "$" turned into "_". It is the name passed to
            // the client-side selectAll call below.
            this.OrderByListItems_UniqueID = this.OrderByListItems.UniqueID.Replace("$", "_");
            // Button2 first runs the page script selectAll on the list box. The click handler then
            // reads the posted values of this list, so their order decides the new ClassOrder
            // values.
            this.Button2.OnClientClick = string.Format("selectAll({0})", this.OrderByListItems_UniqueID);

            this.OnBindButton();

            if (!this.Page.IsPostBack)
            {
                this.OnStart();
            }
        }


        private void OnBindButton()
        {
            HeadMenuButtonItem button = new HeadMenuButtonItem();


            button.ButtonIcon = "back.gif";
            button.ButtonName = "返回";
            button.ButtonPopedom = PopedomType.Browse;
            // The back button returns to the class list for the same parent node.
            button.ButtonUrl = string.Format("AdminOtherClass.aspx?OtherClassID={0}", this.OtherClassID);
            this.HeadMenuWebControls1.ButtonList.Add(button);
        }


        /// <summary>
        /// This field initializer runs when the page object is built, before Page_Load. That is why
        /// OnBindButton and OnStart can already use the required Int32 OtherClassID query value.
        /// </summary>
        int OtherClassID = (int)DataLayer.Common.sink("OtherClassID",MethodType.QueryString,255,(int)DataRequired.Required,DataType.Int32);
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void OnStart()
        {
            int count = 0;

            QueryParam p = new QueryParam();
            // Children are shown in their current ClassLeaf, then ClassOrder sequence, ascending.
            p.Orderfld = "ClassLeaf,ClassOrder";
            p.OrderType = (int)EnumHelper.OrderType.Asc;
            // The Where text carries its own "Where" keyword.
            p.Where = string.Format("Where ClassParentId={0}", OtherClassID);

            List<OtherClassEntity> list = oc.GetOtherClassList(p,ref count);

            this.OrderByListItems.DataSource = list;
            this.OrderByListItems.DataTextField = "ClassName";
            this.OrderByListItems.DataValueField = "ID";
            this.OrderByListItems.DataBind();

            // The list box gets one row per child so all of them show at once; with no children it
            // keeps its default height.
            if (list.Count > 0) this.OrderByListItems.Rows = list.Count;

            // Breadcrumb: a link to the root list, followed by the title path of the current node.
            this.CatListTitle.Text = string.Format("<a href='AdminOtherClass.aspx'>信息分类列表</a>{0}", oc.GetOtherClassTitlePath(OtherClassID, "AdminOtherClass.aspx?OtherClassID"));
        }

      

        protected void Button2_Click(object sender, EventArgs e)
        {
            // Edit permission "LJ0016" is checked before anything is written.
            CheckCurrentRole("LJ0016", PopedomType.Edit);

            // The posted value of the list box is read under its UniqueID, required, up to 100000
            // characters.
            string value = (string)DataLayer.Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.Required, DataType.String);
            if (value.Length > 0)
            {
                // Each position becomes the new order. For example, "12,7,9" sets ID 12 to
                // ClassOrder=1, ID 7 to 2 and ID 9 to 3.
                string[] array = value.Split(new char[] { ',' });
                for (int i = 0; i < array.Length; i++)
                {
                    int id;
                    // A non-numeric entry is skipped but still uses up its position. With
                    // "12,x,9", ID 9 gets ClassOrder=3.
                    if (!int.TryParse(array[i].Trim(), out id)) continue;
                    oc.UpdateOtherClass(string.Format("ClassOrder={0}", (i + 1)), string.Format("ID={0}", id));
                }
            }
            // The success message sends the user back to the list of the same parent node.
            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序子分类成功!", Icon_Type.Information, DataLayer.Common.GetHomeBaseUrl(string.Format("AdminOtherClass.aspx?OtherClassID={0}",OtherClassID)));

        }
    }
}
