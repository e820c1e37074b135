/*
 * Adds an English news category under the parent given by EnNewClassID in the query string, or at
 * top level when that value is 0. Page_Load reads the ID and builds the back button on every
 * request. The first load shows the parent's title and a breadcrumb path and keeps the parent ID
 * in HFClassID for the postback. Button1_Click loads the parent's entity and reuses that object
 * for the new child by rewriting its depth, order, parent and path. It then inserts the child and
 * raises the parent's child count.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Content;
using DataLayer.Components;


using System.Data.SqlClient;
using DataLayer;
using DataLayer.WebControls;


namespace CALDARIO.Admin.en.New
{
    public class EnAddNewClass : AdminBasePage
    {
        int EnNewClassID;// 新闻栏目ID
        EnNewClass nc;//新闻分类实例

        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected HtmlTableRow Tr1;
        protected Label CatListTitle;
        protected HtmlTableRow TopTr;
        protected HiddenField HFClassID;
        protected TextBox ClassParentName;
        protected HtmlTableRow Tr2;
        protected TextBox ClassName_Input;
        protected HtmlTableRow Tr3;
        protected TextBox ClassTpath_Input;
        protected HtmlTableRow Tr4;
        protected TextBox ClassKey_Input;
        protected HtmlTableRow Tr5;
        protected TextBox ClassDescp_Input;
        protected HtmlTableRow SubmitTr;
        protected Button Button1;

        protected void Page_Load(object sender, EventArgs e)
        {
           

            // Optional, so a missing value reads as 0, the top-level case.
            EnNewClassID = (int)DataLayer.Common.sink("EnNewClassID", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32); //接收新闻分类ID
            
            //实例化新闻分类
            nc = new EnNewClass();


            // Runs outside the IsPostBack check, so the back button is added on every request.
            BindButton();//绑定菜单
            if (!Page.IsPostBack)
            {
                OnStart();
            }
        }

        private void BindButton()
        {
            HeadMenuButtonItem itembutton = new HeadMenuButtonItem();
            itembutton.ButtonIcon = "back.gif";
            itembutton.ButtonName = "返回";
            itembutton.ButtonPopedom = PopedomType.Browse;
            itembutton.ButtonUrl = "EnAdminNewClass.aspx";


            HeadMenuWebControls1.ButtonList.Add(itembutton);

        }



        /// <summary>
        /// 页面初始化时运行
        /// </summary>
        private void OnStart()
        {

                     //绑定插入记录中的数据

            if (EnNewClassID == 0)
            {
                HFClassID.Value = "0";
                ClassParentName.Text = "新闻分类列表";
            }
            else
            {
                HFClassID.Value = EnNewClassID.ToString();
                ClassParentName.Text = nc.GetEnNewClassTitle(EnNewClassID);

            }


            // The breadcrumb starts with a link to the category list and appends the title path
            // for EnNewClassID, built with the edit-page URL prefix passed in.
            CatListTitle.Text = string.Format("<a href='EnAdminNewClass.aspx'>分类列表</a>{0}", nc.GetEnNewClassTitlePath(EnNewClassID, "EnAdminEditNewClass.aspx?EnNewClassID"));
           
        }


        /// <summary>
        /// 插入操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            //权限判断栏,如果没有权限将返回或抛出异常
            CheckCurrentRole("LJ0002", PopedomType.Add);

            int count = 0, classparentid = 0;

            // TryParse leaves classparentid at 0 when the hidden value is not a number, which
            // leads to the top-level branch below.
            Int32.TryParse(HFClassID.Value, out classparentid);

            // The parent's entity is the starting object; its fields are overwritten to describe
            // the new child, and the Insert action below saves it as a new row.
            EnNewClassEntity entity2 = nc.GetEnNewClassEntity(classparentid);


            //设置实体

           

            entity2.EnClassName = (string)DataLayer.Common.sink(this.ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);


            // An ID of 0 is the top-level case.
            if (entity2.ID == 0)
            {
                entity2.EnClassLeaf = 1;
                
                // Only the count returned for a default QueryParam is used, and the new category
                // is ordered after it. For example, a count of 7 gives order 8.
                nc.GetEnNewClassList(new QueryParam(), ref count);
                entity2.EnClassOrder = count + 1;
                // A top-level path is one timestamp segment wrapped in commas, like
                // ,yyyyMMddHHmmssffff,. A child appends its own segment and a comma to its
                // parent's path, so each path lists its ancestors in order.
                entity2.EnClassPath = string.Format(",{0},",DateTime.Now.ToString("yyyyMMddHHmmssffff"));

            }
            else
            {
               
                // Depth is the parent's plus one, and order follows the parent's current child
                // count, so 3 children give order 4. The new row starts with no children.
                entity2.EnClassLeaf = entity2.EnClassLeaf + 1;
                entity2.EnClassOrder = entity2.EnClassChildCount + 1;
                entity2.EnClassChildCount = 0;
                entity2.EnClassParentId = classparentid;
                entity2.EnClassPath = string.Format("{0}{1},",entity2.EnClassPath,DateTime.Now.ToString("yyyyMMddHHmmssffff"));

            }

            entity2.EnClassTpath = (string)DataLayer.Common.sink(this.ClassTpath_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);
            entity2.EnClassKey = (string)DataLayer.Common.sink(this.ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            entity2.EnClassDescp = (string)DataLayer.Common.sink(this.ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);




            entity2.DataTable_Action_ = DataTable_Action.Insert;


            //加载实体


            nc.RUD_EnNewClassEntity(entity2);

            // Raises the parent's child count, so the next child added under the same parent gets
            // the next order number. With classparentid 0 the condition is ID=0.
            nc.UpdateEnNewClass("EnClassChildCount=EnClassChildCount+1", string.Format("ID={0}",classparentid));



            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("增加新闻分类({0})成功!", entity2.EnClassName), Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminNewClass.aspx"));

        }


      

    }
}
