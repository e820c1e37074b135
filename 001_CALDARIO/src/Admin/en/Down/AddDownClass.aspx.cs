/*
 * Adds a download class either under a chosen parent or at the top level. Page_Load reads
 * DownClassID from the query string. On the first request, OnStart stores that ID in the hidden
 * HFClassID field and shows the parent title and breadcrumb. Button1_Click later reads the parent
 * back from that hidden field, builds the new record from the parent's entity, inserts it and then
 * raises the parent's stored child count.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.en.Down
{
    public class AddDownClass : AdminBasePage
    {
        /// <summary>
        /// Parent class ID taken from the query string. OnStart treats 0 as the top level.
        /// </summary>
        private int DownClassID;
        EnDownClass nc;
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
            // Read on every request, postbacks included, so the back link built in BindButton
            // always carries the current parent ID.
            DownClassID = Common.sink<int>("DownClassID", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32);
            nc = new EnDownClass();
            //绑定按钮
            BindButton();
            //更改当前信息
            if (!this.Page.IsPostBack)
            {
                OnStart();
            }
        }
        /// <summary>
        /// 绑定按钮
        /// </summary>
        /// 
        private void BindButton()
        {
            //返回按钮
            HeadMenuButtonItem btn = new HeadMenuButtonItem();
            btn.ButtonIcon = "back.gif";
            btn.ButtonName = "返回";
            btn.ButtonPopedom = PopedomType.Edit;
            // The back link returns to the class list for the same parent ID.
            btn.ButtonUrl = string.Format("EnAdminDownClass.aspx?DownClassID={0}", DownClassID);
            HeadMenuWebControls1.ButtonList.Add(btn);
        }
        /// <summary>
        /// 添加状态的时候初始化方法
        /// </summary>
        /// 
        private void OnStart()
        {
            // ID 0 stands for the root, so the parent label shows the list title instead of a
            // looked-up class name.
            if (DownClassID == 0)
            {
                // The hidden field carries the parent ID through the postback so Button1_Click can
                // read it.
                HFClassID.Value = "0";
                ClassParentName.Text = "下载分类列表";
            }
            else
            {
                HFClassID.Value = DownClassID.ToString();
                ClassParentName.Text = nc.GetEnDownClassTitle(DownClassID);
            }
            //列出链接
            this.CatListTitle.Text = string.Format("<a href='EnAdminDownClass.aspx'>分类列表</a>{0}", nc.GetEnDownClassTitlePath(DownClassID, "EnAdminEditDownClass.aspx?DownClassID"));
        }
        /// <summary>
        /// 更新文章下载类别信息
        /// </summary>
        /// 
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Permission is checked before any data is read or written.
            CheckCurrentRole("LJ0007", PopedomType.Add);
            int totalCount = 0;
            //获得即将添加类的父ID
            int ParentId = 0;
            // TryParse leaves ParentId at 0 when the hidden field is empty or not numeric, which
            // makes the new class top-level.
            int.TryParse(HFClassID.Value, out ParentId);
            // The parent's entity is loaded and reused as the template for the new record. Its
            // fields are overwritten below and the object is then inserted, not updated.
            EnDownClassEntity n = nc.GetEnDownClassEntity(ParentId);
            n.EnClassName = Common.sink<string>(ClassName_Input.UniqueID, MethodType.Form,50, (int)DataRequired.Required, DataType.String);
            // An entity ID of 0 means no parent row was loaded, so the new class starts a new
            // top-level branch.
            if (n.ID == 0)
            {
                n.EnClassLeaf = 1;
                //默认排序顺序为同级数量，不区分级别
                nc.GetEnDownClassList(new QueryParam(), ref totalCount);
                n.EnClassOrder = totalCount + 1;
                // The path is a timestamp segment wrapped in commas. Children append their own
                // segment, so a path lists the chain of ancestors.
                n.EnClassPath = string.Format(",{0},", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            else
            {
                // The new class sits one level deeper than its parent.
                n.EnClassLeaf = n.EnClassLeaf + 1;
                //默认排序顺序为同级ChildCount数量+1个，因为是最后一个该节点没有下级所以是相应父节点的数量+1
                n.EnClassOrder = n.EnClassChildCount + 1;
                // A new class has no children yet. The parent's own count is raised by the update
                // after the insert.
                n.EnClassChildCount = 0;
                n.EnClassParentId = ParentId;
                // Appends a segment to the parent's path. For example, a parent path ",P," becomes
                // ",P,T,", where T is the current timestamp.
                n.EnClassPath = string.Format("{0}{1},", n.EnClassPath, DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            n.EnClassTpath = Common.sink<string>(ClassTpath_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);
            n.EnClassKey = Common.sink<string>(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            n.EnClassDescp = Common.sink<string>(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            n.DataTable_Action_ = DataTable_Action.Insert;
            // Inserts the new record before the parent's child count is raised.
            nc.RUD_EnDownClassEntity(n);
            //更新子节点量
            nc.UpdateEnDownClass("EnClassChildCount=EnClassChildCount+1", string.Format("ID={0}", ParentId));
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("增加下载分类({0})成功!", n.EnClassName), Icon_Type.Information, Common.GetHomeBaseUrl("EnAdminDownClass.aspx"));
        }
    }
}
