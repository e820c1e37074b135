/*
 * Shows and edits the page permissions of one admin role, taken from the RoleID query value. CMD
 * selects the mode: "List" renders an ok or wrong image for each permission bit, and "Edit"
 * renders checkboxes and shows the save row. Page_Load checks browse rights, builds the header
 * buttons on every request and binds the module list only on the first load. Each module row binds
 * a nested repeater, whose item handler looks up the role's stored bit value for that page. Saving
 * rebuilds the role's rows from the posted checkboxes and leads back to List mode.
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
using System.Collections.Generic;
using DataLayer.WebControls;
using DataLayer.Content;


namespace CALDARIO.Admin.SysSetting.AdminUser
{
    public partial class AdminPremissionManger : AdminBasePage
    {
        #region 初始化变量
        /// <summary>
        /// Both query values are read when the page object is built, so RoleID and CMD stay fixed
        /// for the whole request, postbacks included.
        /// </summary>
        private int RoleID = Common.sink<int>("RoleID", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.Int32);
        private string CMD = Common.sink<string>("CMD", MethodType.QueryString, 255, (int)DataRequired.Required, DataType.String);
        private AdminRoles ars;
        private AdminPremission adp;
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // The Browse right on this permission code is enough to view the page; the save
            // handler checks the Edit right again itself.
            CheckCurrentRole("LJ0025", PopedomType.Browse);
            // Created on every request, postbacks included, because the save handler and the
            // data-bound handlers both use them.
            ars = new AdminRoles();
            adp = new AdminPremission();
            // Buttons are rebuilt on each request, before the postback check, so the header keeps
            // them after a save postback too.
            BindButton();
            if (!this.Page.IsPostBack)
            {
                OnStart();
                OnDisp();
            }

        }
        /// <summary>
        /// 初始化显示角色名称
        /// </summary>
        private void OnStart()
        {
            RoleName_Txt.Text = ars.GetAdminRoleName(RoleID);
        }
        /// <summary>
        /// 初始化显示列表
        /// </summary>
        private void OnDisp()
        {
            // Binding Module_Main raises Module_Main_ItemDataBound once per module, and that
            // handler in turn drives Module_Sub_ItemDataBound.
            List<ModuleEntity> moduleList = adp.GetModeuleList();
            Module_Main.DataSource = moduleList;
            Module_Main.DataBind();
        }
        /// <summary>
        /// 绑定按钮
        /// </summary>
        private void BindButton()
        {
            //按钮一角色资料列表 返回AdminRoleList
            HeadMenuButtonItem Mybutton = new HeadMenuButtonItem();
            Mybutton.ButtonName = "角色资料";
            Mybutton.ButtonPopedom = PopedomType.Browse;
            Mybutton.ButtonUrl = "AdminRoleList.aspx";
            HeadMenuWebControls1.ButtonList.Add(Mybutton);

            // List mode adds a link to this same page in Edit mode, while Edit mode instead
            // reveals the save row and a script back button; any other CMD value adds only the
            // first button.
            if (CMD == "List")
            {
                //按钮二角色权限列表 返回?RoleID=roleid&CMD=Edit
                Mybutton = new HeadMenuButtonItem();
                Mybutton.ButtonName = "角色权限";
                Mybutton.ButtonPopedom = PopedomType.Edit;
                Mybutton.ButtonUrl = string.Format("?RoleID={0}&CMD=Edit", RoleID);
                HeadMenuWebControls1.ButtonList.Add(Mybutton);
            }
            if (CMD == "Edit")
            {
                ButtonTr_End.Visible = true;
                HeadMenuButtonItem MyButton = new HeadMenuButtonItem();
                MyButton.ButtonName = "返回";
                MyButton.ButtonIcon = "back.gif";
                MyButton.ButtonPopedom = PopedomType.Browse;
                // With UrlType.JavaScript the URL is run as script, so this button returns to the
                // previous browser page.
                MyButton.ButtonUrl = "history.back(-1);";
                MyButton.ButtonUrlType = UrlType.JavaScript;
                HeadMenuWebControls1.ButtonList.Add(MyButton);
            }
        }

        /// <summary>
        /// Module_Main控件写入数据
        /// </summary>
        protected void Module_Main_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            ModuleEntity temp = (ModuleEntity)e.Item.DataItem;
            List<ModuleEntity> tempList = new List<ModuleEntity>();
            // The nested repeater gets a one-element list holding the current module, so each
            // Module_Sub renders exactly that module's row.
            tempList.Add(temp);
            if (tempList.Count > 0)
            {
                Repeater Module_Sub = (Repeater)e.Item.FindControl("Module_Sub");
                Module_Sub.DataSource = tempList;
                Module_Sub.DataBind();
            }
        }

        /// <summary>
        /// Module_Sub写入数据
        /// </summary>
        protected void Module_Sub_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            ModuleEntity temp = (ModuleEntity)e.Item.DataItem;
            // Ade carries the role's stored permission bits for this page code, and its PValue is
            // tested bit by bit below.
            AdminPremissionEntity Ade = adp.GetAdminPremissionBy(RoleID, temp.PageCode);
            string checkimg = string.Format("<img src='{0}'>", ResolveClientUrl("~/Admin/images/ok.gif"));
            string wrongimg = string.Format("<img src='{0}'>", ResolveClientUrl("~/Admin/images/wrong.gif"));
            string cellHtml = "";
            string ischeck = "";
            // i doubles before each use, so the four passes test bits 2, 4, 8 and 16 and look up
            // Lab2_Txt, Lab4_Txt, Lab8_Txt and Lab16_Txt; a template without one of those literals
            // just skips that bit.
            int i = 1;
            for (int j = 0; j < 4; j++)
            {
                i = i + i;
                System.Web.UI.WebControls.Literal Lab = (Literal)e.Item.FindControl(string.Format("Lab{0}_Txt", i));
                if (Lab != null)
                {
                    // Example: PValue 10 (binary 1010) has bits 2 and 8 set, so those two cells
                    // get the ok image or a checked box, and bits 4 and 16 do not.
                    if ((Ade.PValue & i) == i)
                    {
                        cellHtml = checkimg;
                        ischeck = "checked";
                    }
                    else
                    {
                        cellHtml = wrongimg;
                        ischeck = "";
                    }
                    if (CMD == "Edit")
                    {
                        // All checkboxes for one page share the name PageCode followed by the page
                        // code, and each carries its bit as the value; the save handler relies on
                        // that naming.
                        cellHtml = string.Format("<input type=checkbox id='PageCode{0}' name='PageCode{0}' value={1}  {2}>", temp.PageCode, i, ischeck);
                    }
                    Lab.Text = cellHtml;
                }
            }
        }
        /// <summary>
        /// 保存角色权限
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0025", PopedomType.Edit);
            // Runs once for this role before the inserts below, and the rows that follow come only
            // from the posted form.
            adp.Move_AdminPremission(RoleID);
            string tempPageCode = "";
            string[] tempPvalue;
            int tempvalue = 0;
            // One entity is reused for every insert, and only PageCode and PValue change for each
            // posted page.
            AdminPremissionEntity Ade = new AdminPremissionEntity();
            Ade.RoleID = RoleID;
            Ade.DataTable_Action_ = DataTable_Action.Insert;
            foreach (string s in Request.Form)
            {
                // A key of eight characters or fewer cannot hold the prefix plus a page code, so a
                // bare "PageCode" key is skipped as well.
                if (s.Length > 8)
                {
                    tempPageCode = s.Substring(0, 8);
                    if (tempPageCode == "PageCode")
                    {
                        tempvalue = 0;
                        tempPageCode = s.Substring(8, s.Length - 8);
                        // Checkboxes sharing a name post their checked values joined by commas, so
                        // summing them rebuilds the bit mask; for example "2,8" gives 10. A page
                        // with nothing checked posts no key and gets no row.
                        tempPvalue = Request.Form[s].Split(',');
                        for (int i = 0; i < tempPvalue.Length; i++)
                        {
                            tempvalue = tempvalue + Convert.ToInt32(tempPvalue[i]);
                        }
                        Ade.PageCode = tempPageCode;
                        Ade.PValue = tempvalue;
                        adp.RUD_AdminPremissionEntity(Ade);
                    }
                }
            }
            // The message box leads back to this page in List mode, where the saved bits are shown
            // as images.
            DataLayer.EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("修改角色({0})权限成功！", RoleID),Icon_Type.Success, Common.GetHomeBaseUrl(string.Format("AdminPremissionManger.aspx?RoleID={0}&CMD=List", RoleID)));
        }
    }
}
