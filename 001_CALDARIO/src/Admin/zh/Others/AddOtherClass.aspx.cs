/*
 * Adds a new information class, either at the top level or under a parent chosen by the
 * OtherClassID query value. On first load, OnStart stores the parent ID in a hidden field and
 * shows its title and path. Button1_Click reads that hidden field and derives the new class's
 * depth, order and path from the parent entity. It then inserts the class and raises the parent's
 * child count by one.
 */
using System;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.zh.Others
{
    public partial class OtherInfo : AdminBasePage
    {
        int OtherClassID = 0;

        public OtherInfo()
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, but only the first load uses it; the save takes the parent
            // from HFClassID.
            OtherClassID = (int)Common.sink("OtherClassID", MethodType.QueryString, 255, (int)DataRequired.NoRequired, DataType.Int32);
            oc = new OtherClass();
            // The back button is added on every request, postbacks included.
            BindButton();
            if (!Page.IsPostBack)
            {
                OnStart();
            }
        }
        OtherClass oc;


        private void BindButton()
        {
            HeadMenuButtonItem hmbi1 = new HeadMenuButtonItem();
            hmbi1.ButtonIcon = "back.gif";
            hmbi1.ButtonName = "返回";
            hmbi1.ButtonPopedom = PopedomType.Browse;
            hmbi1.ButtonUrl = "AdminOtherClass.aspx";
            HeadMenuWebControls1.ButtonList.Add(hmbi1);
        }

        private void OnStart()
        {
            // ID 0 puts the new class at the top level; any other ID names the parent whose title
            // is shown.
            if (OtherClassID == 0)
            {
                HFClassID.Value = "0";
                ClassParentName.Text = "信息分类列表";
            }
            else
            {
                HFClassID.Value = OtherClassID.ToString();
                ClassParentName.Text = oc.GetOtherClassTitle(OtherClassID);                
            }
            CatListTitle.Text = string.Format("<a href='AdminOtherClass.aspx'>分类列表</a>{0}", oc.GetOtherClassTitlePath(OtherClassID, "AdminOtherClass.aspx?OtherClassID"));
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0016", DataLayer.Components.PopedomType.Add);
            int totalRecord = 0;
            int PId = 0;
            // An unparsable hidden value leaves PId at 0.
            int.TryParse(HFClassID.Value, out PId);

            OtherClassEntity oce = oc.GetOtherClassEntity(PId);
            oce.ClassName = (string)Common.sink(ClassName_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.Required, DataType.String);
            // The loaded parent entity is reused as the new record. ID 0 means no parent was
            // found, so the class becomes top-level: depth 1, order equal to the total
            // GetOtherClassList reports plus one (4 gives 5), and path ',T,' where T is the
            // timestamp.
            if (oce.ID == 0)
            {
                oce.ClassLeaf = 1;
                oc.GetOtherClassList(new QueryParam(), ref totalRecord);
                //新增为最顶层
                oce.ClassOrder = totalRecord + 1;
                oce.ClassPath = string.Format(",{0},", System.DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            else
            {
                // Under a parent, depth becomes parent depth plus one and order becomes parent
                // child count plus one. The path appends the timestamp, so parent ',A,' gives
                // ',A,T,'.
                oce.ClassLeaf = oce.ClassLeaf + 1;
                //新建子类的深度排序值是根据当前总序值加上1
                oce.ClassOrder = oce.ClassChildCount + 1;
                oce.ClassChildCount = 0;
                oce.ClassParentId = PId;
                oce.ClassPath = string.Format("{0}{1},", oce.ClassPath, System.DateTime.Now.ToString("yyyyMMddHHmmssffff"));
            }
            oce.ClassTpath = (string)Common.sink(ClassTpath_Input.UniqueID, MethodType.Form, 50, (int)DataRequired.NoRequired, DataType.String);
            oce.ClassKey = (string)Common.sink(ClassKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            oce.ClassDescp = (string)Common.sink(ClassDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
            oce.DataTable_Action_ = DataTable_Action.Insert;
            // The insert runs before the parent's ClassChildCount is raised; for a top-level class
            // the update targets ID=0.
            oc.RUD_OtherClassEntity(oce);
            //修改主栏目的
            oc.UpdateOtherClass("ClassChildCount=ClassChildCount+1", string.Format("ID={0}", PId));
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("增加信息分类({0})成功!", oce.ClassName), Icon_Type.Success, Common.GetHomeBaseUrl("AdminOtherClass.aspx"));
        }
    }
}
