/*
 * Lets an administrator reorder the child categories of one download category. On the first
 * request OnStart lists the children of the DownClassID from the query string in a list box,
 * sorted by ClassLeaf then ClassOrder, and builds the breadcrumb path. Button2's client-side
 * selectAll call gets the list box id with '_' in place of '$'. On submit Button2_Click checks the
 * edit permission, reads the posted list box values and stores each one's position, counted from
 * 1, as its new ClassOrder. It then shows a success message that links back to the category list.
 */
using DataLayer;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
namespace CALDARIO.Admin.zh.Down
{
    public partial class AdminOderByDownClass : DataLayer.AdminBasePage
    {
        #region handler
        /// <summary>
        /// Field initializers run when the page object is built, so this value is read before
        /// Page_Load runs.
        /// </summary>
        private int DownClassID = (int)Common.sink("DownClassID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);       
        #endregion

       
        DownClass nc;
        public string OrderByListItems_UniqueID;//排序分类ID
        protected void Page_Load(object sender, EventArgs e)
        {
             nc = new DownClass();
            this.OrderByListItems_UniqueID = OrderByListItems.UniqueID.Replace("$", "_");//将$转换为_,因为TemplateID会使用$提交         
            Button2.OnClientClick = string.Format("selectAll({0})", OrderByListItems_UniqueID);
            // The header buttons are added on every request, postbacks included, not only on the
            // first load.
            OnBindButton();          
            if (!Page.IsPostBack)
            {
                // The list is bound only on the first request; on postback the list box keeps its
                // items from view state.
                OnStart();
            }
        }

        /// <summary>
        /// 绑定按钮
        /// </summary>
        private void OnBindButton()
        {
            //返回
            HeadMenuButtonItem backbutton = new HeadMenuButtonItem();
            backbutton.ButtonIcon = "back.gif";
            backbutton.ButtonName = "返回";
            backbutton.ButtonPopedom = PopedomType.Browse;
            backbutton.ButtonUrl = "AdminDownClass.aspx";
            HeadMenuWebControls1.ButtonList.Add(backbutton);
        }

        /// <summary>
        /// 启动程序
        /// </summary>
        private void OnStart()
        {

            int record = 0;
            QueryParam query = new QueryParam();
            query.Orderfld = "ClassLeaf,ClassOrder";
            query.OrderType = (int)EnumHelper.OrderType.Asc;
            query.Where = string.Format("Where ClassParentId={0}", DownClassID);
            List<DownClassEntity> list = nc.GetDownClassList(query, ref record);
            OrderByListItems.DataSource = list;
            OrderByListItems.DataTextField = "ClassName";
            OrderByListItems.DataValueField = "ID";
            OrderByListItems.DataBind();
            // ListBox.Rows must be at least 1, so the guard leaves the default height when there
            // are no children; otherwise every child is visible without scrolling.
            if (list.Count > 0) OrderByListItems.Rows = list.Count;
            this.CatListTitle.Text = string.Format("<a href='AdminDownClass.aspx'>下载分类列表</a>{0}",
                nc.GetDownClassTitlePath(DownClassID, "AddDownClass.aspx?DownClassID"));
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0006", PopedomType.Edit);
            // Several selected options posted under the same name arrive as one comma-joined
            // string, for example "7,3,9".
            string oderstr = (string)Common.sink(OrderByListItems.UniqueID, MethodType.Form, 100000, (int)DataRequired.Required, DataType.String);          
            if (oderstr.Length > 0)
            {
                // Position in the posted string sets the order, not the ID: for "7,3,9", ID 7 gets
                // ClassOrder=1, ID 3 gets 2 and ID 9 gets 3.
                string[] Sarr = oderstr.Split(',');               
                for (int i = 0; i < Sarr.Length; i++)
                {
                    int id;
                    // A part that does not parse is skipped but still uses up its index, so the
                    // orders after it keep their gap.
                    if (int.TryParse(Sarr[i], out id))
                        nc.UpdateDownClass(string.Format("ClassOrder={0}", i + 1), string.Format("ID={0}", id));
                }
            }
            // The success message is shown whether or not any row was updated.
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "排序子分类成功!", Icon_Type.Success,
              Common.GetHomeBaseUrl("AdminDownClass.aspx"));
        }
    }
}
