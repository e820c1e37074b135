/*
 * Adds a product class under a chosen parent or at the top level. Page_Load reads ProClassID and
 * rebuilds the back button on each request. The first load stores the parent ID in a hidden field
 * and shows the parent's title and path. Button1_Click reads that hidden field back, derives
 * depth, order and path from the parent, inserts the new record and then raises the parent's child
 * count by one.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;

namespace CALDARIO.Admin.en.Products
{
    public partial class AddProClass : AdminBasePage
    {
        int ProClassID = 0;
        EnProClass pc;
        protected void Page_Load(object sender, EventArgs e)
        {
            ProClassID = Convert.ToInt32(Common.sink("ProClassID", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32));
            pc = new EnProClass();

            BindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();

            }
        }

        private void BindButton()
        {
            DataLayer.WebControls.HeadMenuButtonItem hb = new DataLayer.WebControls.HeadMenuButtonItem();
            hb.ButtonIcon = "back.gif";
            hb.ButtonName = "返回";
            hb.ButtonPopedom = PopedomType.Edit;
            hb.ButtonUrl = "EnAdminProClass.aspx";
            HeadMenuWebControls1.ButtonList.Add(hb);
        }

        private void OnStart()
        {

            // ProClassID 0 means the top level, so the hidden field holds 0 and no parent title is
            // looked up.
            if (ProClassID == 0)
            {
                HFClassID.Value = "0";
                ClassParentName.Text = "产品分类列表";
            }
            else
            {
                HFClassID.Value = ProClassID.ToString();
                ClassParentName.Text =  pc.GetEnProClassTitle(ProClassID);

            }

            CatListTitle.Text = string.Format("<a href='EnAdminProClass.aspx'>分类列表</a>{0}", pc.GetEnProClassTitlePath(ProClassID, "EnAdminEditProClass.aspx?ProClassID"));
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0012", PopedomType.Add);
            int count = 0;
            int faclassid = 0;
            int.TryParse(HFClassID.Value, out faclassid);
            EnProClassEntity en = pc.GetEnProClassEntity(faclassid);
            en.EnClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            // An entity with ID 0 is treated as having no parent: it gets depth 1, an order one
            // past the total class count, and a path made only of the new timestamp.
            if (en.ID == 0)
            {
                en.EnClassLeaf = 1;
                pc.GetEnProClassList(new QueryParam(), ref count);
                en.EnClassOrder = count + 1;
                en.EnClassPath = string.Format(",{0},", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            else
            {
                // Below a parent, the new class copies the parent's path and appends a timestamp.
                // For example, a parent at depth 2 with 3 children gives depth 3, order 4 and a
                // child count reset to 0.
                en.EnClassLeaf = en.EnClassLeaf + 1;
                en.EnClassOrder = en.EnClassChildCount + 1;
                en.EnClassChildCount = 0;
                en.EnClassParentId = faclassid;
                en.EnClassPath = string.Format("{0}{1},", en.EnClassPath, DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }


            en.EnClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);
            en.EnClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            en.EnClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            en.DataTable_Action_ = DataTable_Action.Insert;
            pc.RUD_EnProClassEntity(en);
            // Runs after the insert to raise the parent's child count, which EnProTree uses to
            // decide whether a class is drawn as a folder.
            pc.UpdateEnProClass("EnClassChildCount=EnClassChildCount+1", string.Format("ID={0}", faclassid));
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("增加产品分类({0})成功!", en.EnClassName), Icon_Type.Success, Common.GetHomeBaseUrl("EnAdminProClass.aspx"));

        }
    }
}
