/*
 * Loads one English-language product into an admin form and saves the form back as that product
 * and its per-role prices. The query string gives the product ID and a CMD. OnStart fills every
 * control on first load, then adjusts the header buttons or deletes, according to CMD.
 * Button1_Click builds a new entity from the posted form and inserts or updates it. Load and save
 * must agree on several formats: comma-wrapped ID lists for roles, related products and news,
 * §-terminated attribute lists, and price inputs named uprice plus the role ID.
 */
using System;
using System.Web;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;
using System.Collections.Generic;

namespace CALDARIO.Admin.en.Products
{
    public partial class EnAdminProManager : AdminBasePage
    {
        /// <summary>
        /// Field initializers run when the page object is built, before Page_Load, so both query
        /// values are fixed for the whole request, postbacks included.
        /// </summary>
        private int EnProId = (int)Common.sink("EnProId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// A CMD not matched by the switch in OnStart or in Button1_Click falls to that switch's
        /// default error message.
        /// </summary>
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);
        private DataLayer.Content.EnPro pro;
        private EnProClass pc;
        private EnNews ns;
        private UserRoles us;
        private RolesPrice rp;
        /// <summary>
        /// The data objects are created on every request, postbacks included, because Button1_Click
        /// and its helpers use pro, pc, us and rp.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            pro = new DataLayer.Content.EnPro();
            pc = new EnProClass();
            ns = new EnNews();
            us = new UserRoles();
            rp = new RolesPrice();
            //执行事件
            if (!IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {
            // The product is loaded and bound for every CMD, New included, so a new product's form
            // starts from whatever GetEnProductsEntity returns for the given ID.
            EnProductsEntity proe = pro.GetEnProductsEntity(EnProId);
            OnStartData(proe);
            switch (CMD)
            {
                //新增
                case "New":
                    
                    break;
                //列出
                case "List":
                    // List shows the product read-only: the save button table is hidden and an
                    // Edit button is added that reopens this page with CMD=Edit.
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                //编辑
                case "Edit":
                    AddDeleteButton();
                    break;
                //删除
                case "Delete":
                    // DeletePosted must return true before anything is removed; otherwise the form
                    // stays as loaded.
                    if (!DeletePosted()) break;
                    DelData(EnProId);
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除ID({0})成功!", EnProId), Icon_Type.Information, Common.GetHomeBaseUrl("EnPro.aspx"));
                    break;
                //提示
                default:
                    EventMessage.MessageBox((int)MessageType.Error, "不存在操作字符串!", "不存在操作字符串!", Icon_Type.Error, Common.GetHomeBaseUrl("Default.aspx"));
                    break;
            }
        }
        /// <summary>
        /// 增加修改按钮
        /// </summary>
        private void AddEditButton()
        {
            HeadMenuButtonItem itemmenu = new HeadMenuButtonItem();
            itemmenu.ButtonPopedom = PopedomType.Edit;
            itemmenu.ButtonName = "产品";
            // Reloads this page with CMD=Edit for the same product, which then shows the Delete
            // and Back buttons.
            itemmenu.ButtonUrl = string.Format("?CMD=Edit&EnProId={0}", EnProId);
            HeadMenuWebControls1.ButtonList.Add(itemmenu);
        }
        /// <summary>
        /// 添加删除按钮
        /// </summary>
        private void AddDeleteButton()
        {
            HeadMenuButtonItem itemmenu = new HeadMenuButtonItem();
            itemmenu.ButtonPopedom = PopedomType.Delete;
            itemmenu.ButtonName = "产品";

            // The delete button runs the client-side DelData function with the delete URL instead
            // of linking to it.
            itemmenu.ButtonUrlType = UrlType.JavaScript;
            itemmenu.ButtonUrl = string.Format("DelData('?CMD=Delete&EnProId={0}')", EnProId);
            HeadMenuWebControls1.ButtonList.Add(itemmenu);

            HeadMenuButtonItem itemmenu2 = new HeadMenuButtonItem();
            itemmenu2.ButtonPopedom = PopedomType.Browse;
            itemmenu2.ButtonIcon = "back.gif";
            itemmenu2.ButtonName = "返回";
            itemmenu2.ButtonUrl = string.Format("EnPro.aspx?CMD=List&EnProId={0}", EnProId);
            HeadMenuWebControls1.ButtonList.Add(itemmenu2);
        }
        /// <summary>
        /// 绑定相关控件文本
        /// </summary>
        /// <param name="proe"></param>
        public void OnStartData(EnProductsEntity proe)
        {
            ProLongName_Input.Text = proe.EnProLongName;
            ProShortName_Input.Text = proe.EnProShortName;
            HFProClassId.Value = proe.EnProClassId.ToString();
            ProClassId_Input.Text = pc.GetEnProClassTitle(proe.EnProClassId);
            ProNum_Input.Text = proe.EnProNum;
            ProGuChun_Input.Text = proe.EnProGuChun.ToString();
            // Flags are stored as integers; only 1 ticks the box, and any other value leaves it
            // clear.
            ProIsHot_Input.Checked = proe.EnProIsHot == 1;
            ProIsNew_Input.Checked = proe.EnProIsNew == 1;
            ProIsRec_Input.Checked = proe.EnProIsRec == 1;
            ProIsSpec_Input.Checked = proe.EnProIsSpec == 1;
            ProIsUp_Input.Checked = proe.EnProIsUp == 1;
            ProLookCount_Input.Text = proe.EnProLookCount.ToString();
            ProSortOrder_Input.Text = proe.EnProSortOrder.ToString();
            ProJF_Input.Text = proe.EnProJF.ToString();
            ProTemPath_Input.Text = proe.EnProTemPath;
            ProAddDate_Input.Text = proe.EnProAddDate.ToShortDateString();
            ProContent_Input.Value = proe.EnProContent;
            ProBigPic_Value.Text = proe.EnProBigPic;
            ProSmallPic_Value.Text = proe.EnProSmallPic;
            ProKey_Input.Text = proe.EnProKey;
            ProDescp_Input.Text = proe.EnProDescp;
            // Prices are shown with two decimals, e.g. 12.5 as 12.50.
            ProPrice_Input.Text = proe.EnProPrice.ToString("0.00");
            ProPPice_Input.Text = proe.EnProPPice.ToString("0.00");
            // Each call below queries the data layer again; BindRolesLook and AddASPLit reload the
            // product by EnProId instead of using proe.
            BindAddProId();
            BindAddNewId();
            BindRolesLook();
            AddASPLit();
            AddUserPirce();
            BindProNum();
        }
        /// <summary>
        /// 绑定新闻
        /// </summary>
        private void BindAddNewId()
        {
            int count = 0;
            // All news items fill the left list first; items already linked to the product are
            // then moved to the right list, which SaveAddNews reads back on save.
            List<EnNewsEntity> itemlist = ns.GetEnNewsListShort(new QueryParam(), ref count);
            MultiListBox2.FirstListBox.DataSource = itemlist;
            MultiListBox2.DataTextField = "EnTitle";
            MultiListBox2.DataValueField = "ID";
            MultiListBox2.DataBind();
            //已选项
            string[] list = pro.GetEnProAddNews(EnProId);
            if (list != null && list.Length > 0)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    System.Web.UI.WebControls.ListItem li = MultiListBox2.FirstListBox.Items.FindByValue(list[i]);
                    // Stored IDs that match no listed item are skipped.
                    if (li != null)
                    {
                        MultiListBox2.FirstListBox.Items.Remove(li);
                        MultiListBox2.SecondListBox.Items.Add(li);
                    }
                }
            }
        }
        /// <summary>
        /// 绑定
        /// </summary>
        private void BindAddProId()
        {
            int count = 0;
            // Same pattern as BindAddNewId, for related products; SaveAddPro reads the right list
            // of MultiListBox1 back on save.
            List<EnProductsEntity> itemlist = pro.GetEnProductsListShort(new QueryParam(), ref count);
            MultiListBox1.FirstListBox.DataSource = itemlist;
            MultiListBox1.DataTextField = "EnProShortName";
            MultiListBox1.DataValueField = "ID";
            MultiListBox1.DataBind();
            //已选项
            string[] list = pro.GetEnProAddPros(EnProId);
            if (list != null && list.Length > 0)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    System.Web.UI.WebControls.ListItem li = MultiListBox1.FirstListBox.Items.FindByValue(list[i]);
                    if (li != null)
                    {
                        MultiListBox1.FirstListBox.Items.Remove(li);
                        MultiListBox1.SecondListBox.Items.Add(li);
                    }
                }
            }
        }
        /// <summary>
        /// 绑定权限
        /// </summary>
        private void BindRolesLook()
        {
            List<RolesEntity> relist = new List<RolesEntity>();
           
            // A pseudo-role with ID 0 is put first so anonymous visitors can be granted access
            // like any stored role.
            RolesEntity anonymous = new RolesEntity();
            anonymous.ID = 0;
            anonymous.RoleName = "匿名用户";
            anonymous.Description = "匿名用户";
            relist.Add(anonymous);
            int count = 0;
            QueryParam qp = new QueryParam();
            List<RolesEntity> list = us.GetRolesList(qp, ref count);
            foreach (RolesEntity r in list)
            {
                relist.Add(r);
            }
            string roleIds = pro.GetEnProductsEntity(EnProId).EnProRole;
            string html = "";
            if (relist.Count > 0)
            {
                for (int i = 0; i < relist.Count; i++)
                {
                    // Stored role IDs are kept wrapped in commas, e.g. ",0,3,", and each ID here
                    // is wrapped the same way, so role 1 does not match inside 13.
                    string rid = "," + relist[i].ID + ",";
                    string ck = "";
                    // With nothing stored, only the first entry, the anonymous role, is ticked.
                    if (string.IsNullOrEmpty(roleIds))
                    {
                        if (i == 0)
                            ck = "checked";
                        else
                            ck = "";
                    }
                    else
                    {
                        if (roleIds.Contains(rid))
                        {
                            ck = "checked";
                        }
                        else
                        {
                            ck = "";
                        }
                    }
                    // Every box has the name checkbox1, which Button1_Click reads back as one
                    // value.
                    html += string.Format("<input type='checkbox' name='checkbox1' id='checkbox1' value='{0}' {1} />{2}", relist[i].ID, ck, HttpUtility.HtmlEncode(relist[i].RoleName));
                }
            }
            LiProRole.Text = html;
        }
        /// <summary>
        /// 绑定属性
        /// </summary>
        private void AddASPLit()
        {
            EnProductsEntity product = pro.GetEnProductsEntity(EnProId);
            string attNames = product.EnProAttName;
            string attValues = product.EnProAttValue;
            // Attributes are kept as two parallel strings, and each item in them is followed by §.
            if (!string.IsNullOrEmpty(attNames) && !string.IsNullOrEmpty(attValues))
            {
                string[] attNameArr, attValueArr;
                attNameArr = attNames.Split('§');
                attValueArr = attValues.Split('§');
                if (attNameArr.Length > 0 && attValueArr.Length > 0)
                {
                    // Each stored list ends with §, so splitting yields one empty trailing item;
                    // "Color§Size§" gives three items and therefore two attributes. Num carries
                    // that count to the save methods.
                    Num.Text = (attNameArr.Length - 1).ToString();
                    for (int i = 0; i < attNameArr.Length - 1; i++)
                    {
                        // Names and values are HTML-encoded because they are placed inside value
                        // attributes.
                        aspLit.Text += string.Format("属性：<input type='text' id='proAtt{0}' name='proAtt{0}' value=\"{1}\"/>值：<input type='text' id='proAttValue{0}' name='proAttValue{0}' value=\"{2}\"/><br/>", i + 1, HttpUtility.HtmlEncode(attNameArr[i]), HttpUtility.HtmlEncode(attValueArr[i]));
                    }
                }
            }
        }
        /// <summary>
        /// 用户价值
        /// </summary>
        private void AddUserPirce()
        {
            int count = 0;
            QueryParam qp = new QueryParam();
            // Unlike BindRolesLook, this list has no anonymous entry, so prices are shown only for
            // stored roles.
            List<RolesEntity> relist = us.GetRolesList(qp, ref count);
            string tableFormat = "<table>{0}</table>";
            string rows = "";
            foreach (RolesEntity r in relist)
            {
                string price = rp.GetRolesPriceEntityBy(r.ID, EnProId, (int)Language.En).Price.ToString("0.00");
                // Each input is named uprice plus the role ID, the name SaveRolePrice reads on
                // save.
                rows += string.Format("<tr><td><input name=\"uprice{0}\" id=\"uprice{0}\"  value=\"{1}\"/>{2}</td></tr>", r.ID, price, HttpUtility.HtmlEncode(r.RoleName));
            }
            // With no roles, LiUR is left unchanged.
            if (rows != "")
            {
                LiUR.Text = string.Format(tableFormat, rows);
            }
        }
        /// <summary>
        /// 绑定产品编号
        /// </summary>
        private void BindProNum()
        {
            // Only a new product gets a generated number; other commands keep the number loaded in
            // OnStartData.
            if (CMD == "New")
            {
                bool exists = true;
                string proNum = "";
                // Draws "P-" followed by Common.sRndNum(5) and repeats until ProNumExists reports
                // no product with that number.
                while (exists)
                {
                    proNum =string.Format("P-{0}",Common.sRndNum(5));
                    exists = ProNumExists(proNum);
                }
                ProNum_Input.Text = proNum;
            }
        }
        private bool ProNumExists(string proNum)
        {
            QueryParam qp = new QueryParam();
            qp.Where = string.Format("where EnProNum = '{0}'", proNum);
            int count = 0;
            pro.GetEnProductsList(qp, ref count);
            // The returned list is discarded; only the count filled by reference is used.
            return count > 0;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            EnProductsEntity proe = new EnProductsEntity();
            proe.EnProNum = (string)Common.sink(ProNum_Input.UniqueID, MethodType.Form, 30, (int)DataRequired.Required, DataType.String);
            string LongName = (string)Common.sink(ProLongName_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            string ShortName = (string)Common.sink(ProShortName_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            // Commas in both names are replaced by spaces, so "A,B" is stored as "A B".
            proe.EnProLongName = LongName.Replace(",", " ");
            proe.EnProShortName = ShortName.Replace(",", " ");
            proe.EnProJF = (int)Common.sink(ProJF_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Int32);
            proe.EnProGuChun = (int)Common.sink(ProGuChun_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Int32);
            proe.EnProIsHot = (int)Common.sink(ProIsHot_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Bool);
            proe.EnProIsNew = (int)Common.sink(ProIsNew_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Bool);
            proe.EnProIsRec = (int)Common.sink(ProIsRec_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Bool);
            proe.EnProIsSpec = (int)Common.sink(ProIsSpec_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Bool);
            proe.EnProIsUp = (int)Common.sink(ProIsUp_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Bool);
            proe.EnProLookCount = (int)Common.sink(ProLookCount_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Int32);
            proe.EnProSortOrder = (int)Common.sink(ProSortOrder_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Int32);
            proe.EnProClassId = (int)Common.sink(HFProClassId.UniqueID, MethodType.Form, 10, (int)DataRequired.Required, DataType.Int32);
            proe.EnProTemPath = (string)Common.sink(ProTemPath_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            proe.EnProAddDate = (DateTime)Common.sink(ProAddDate_Input.UniqueID, MethodType.Form, 12, (int)DataRequired.Required, DataType.DateTime);
            proe.EnProContent = ProContent_Input.Value;
            proe.EnProBigPic = (string)Common.sink(ProBigPic_Value.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            proe.EnProSmallPic = (string)Common.sink(ProSmallPic_Value.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            proe.EnProKey = (string)Common.sink(ProKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            proe.EnProDescp = (string)Common.sink(ProDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            // The posted role value is wrapped in commas to give the ",id," form that
            // BindRolesLook searches, e.g. "0,3" becomes ",0,3,".
            proe.EnProRole = string.Format(",{0},", (string)Common.sink("checkbox1", MethodType.Form, 100, (int)DataRequired.NoRequired, DataType.String));
            proe.EnProPrice = decimal.Parse(Common.sink(ProPrice_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.Float).ToString());
            proe.EnProPPice = decimal.Parse(Common.sink(ProPPice_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.Float).ToString());
            // The class path is copied from the chosen class, so the product is stored under the
            // same branch of the category tree.
            proe.EnProClassPath = pc.GetEnProClassEntity(proe.EnProClassId).EnClassPath;
            proe.EnProNews = SaveAddNews();
            proe.EnProIds = SaveAddPro();
            proe.EnProAttName = SaveAttName();
            proe.EnProAttValue = SaveAttValue();
            // Permission is checked inside each case, after the entity has already been built from
            // the form.
            switch (CMD)
            {
                //新增
                case "New":
                    CheckCurrentRole("LJ0014", PopedomType.Add);
                    proe.DataTable_Action_ = DataTable_Action.Insert;
                    //保存值
                    int id = pro.RUD_EnProductsEntity(proe);
                    //保存价格
                    if (id > 0)
                    {
                        SaveRolePrice(id);
                        EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("添加ID({0})成功!", id), Icon_Type.Information, Common.GetHomeBaseUrl("EnPro.aspx"));
                    }
                    EventMessage.MessageBox((int)MessageType.Error, "操作失败", "添加失败!", Icon_Type.Error, Common.GetHomeBaseUrl("EnPro.aspx"));
                    break;
                //编辑
                case "Edit":
                    CheckCurrentRole("LJ0014", PopedomType.Edit);
                    proe.DataTable_Action_ = DataTable_Action.Update;
                    proe.ID = EnProId;
                    //保存值
                    int result = pro.RUD_EnProductsEntity(proe);
                    // Prices are rewritten only when the update reports a positive result.
                    if (result > 0)
                    {
                        SaveRolePrice(EnProId);
                        EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("修改ID({0})成功!", EnProId), Icon_Type.Information, Common.GetHomeBaseUrl("EnPro.aspx"));
                    }
                    EventMessage.MessageBox((int)MessageType.Error, "操作失败", string.Format("修改ID({0})失败!", EnProId), Icon_Type.Error, Common.GetHomeBaseUrl("EnPro.aspx"));
                    break;
                //提示
                default:
                    EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("EnPro.aspx"));
                    break;
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        private void DelData(int id)
        {
            CheckCurrentRole("LJ0014", PopedomType.Delete);
            int result = 0;
            EnProductsEntity proe = new EnProductsEntity();
            proe.ID = EnProId;
            proe.DataTable_Action_ = DataTable_Action.Delete;
            result = pro.RUD_EnProductsEntity(proe);
            //删除价格
            if(result>0)
            {
                // Role prices for the product are removed only after the product delete reports
                // success.
                List<RolesPriceEntity> rlist = rp.GetRolesPriceListByProId(EnProId, (int)Language.En);
                foreach(RolesPriceEntity rpe in rlist)
                {
                    rpe.DataTable_Action_ = DataTable_Action.Delete;
                    rp.RUD_RolesPriceEntity(rpe);
                }
            }
        }

        private string SaveAttName()
        {
            string arr = "";
            // Reads as many names as Num reports and appends § after each, so two names give
            // "Color§Size§", the form AddASPLit splits.
            int attCount = (int)Common.sink(Num.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Int32);
            if (attCount > 0)
            {
                for (int i = 0; i < attCount; i++)
                {
                    string attName = (string)Common.sink(string.Format("ProAtt{0}", i + 1), MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
                    arr += string.Format("{0}§", attName);
                }
            }
            return arr;
        }

        private string SaveAttValue()
        {
            string arr = "";
            // Uses the same count as SaveAttName, so names and values stay aligned item by item.
            int attCount = (int)Common.sink(Num.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Int32);
            if (attCount > 0)
            {
                for (int i = 0; i < attCount; i++)
                {
                    string attValue = (string)Common.sink(string.Format("ProAttValue{0}", i + 1), MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
                    arr += string.Format("{0}§", attValue);
                }
            }
            return arr;
        }
        /// <summary>
        /// 保存相关价格
        /// </summary>
        /// <param name="id"></param>
        private void SaveRolePrice(int id)
        {
            int count = 0;
            QueryParam qp = new QueryParam();
            List<RolesEntity> relist = us.GetRolesList(qp, ref count);
            if (count > 0)
            {
                foreach (RolesEntity r in relist)
                {
                    decimal price = decimal.Parse(Common.sink(string.Format("uprice{0}", r.ID), MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Float).ToString());
                    RolesPriceEntity rpe = rp.GetRolesPriceEntityBy(r.ID, id, (int)Language.En);
                    // Any existing price row for this role and product is deleted first; the same
                    // entity, with its fields set again, is then inserted as the new row.
                    if (rpe.ID > 0)
                    {
                        rpe.DataTable_Action_ = DataTable_Action.Delete;
                        rp.RUD_RolesPriceEntity(rpe);
                    }
                    rpe.RoleId = r.ID;
                    rpe.ProId = id;
                    rpe.Price = price;
                    rpe.Language = (int)Language.En;
                    rpe.DataTable_Action_ = DataTable_Action.Insert;
                    rp.RUD_RolesPriceEntity(rpe);
                }
            }
        }

        private string SaveAddPro()
        {
            string arr = "";
            foreach (System.Web.UI.WebControls.ListItem li in MultiListBox1.SecondListBox.Items)
            {
                // Builds ",5,9," from items 5 and 9; an empty right list gives an empty string,
                // not ",".
                arr += string.Format(",{0}", li.Value);
            }
            if (!arr.Equals(""))
            {
                arr += ",";
            }
            return arr;
        }

        private string SaveAddNews()
        {
            // Same format as SaveAddPro, for the linked news items.
            string arr = "";
            foreach (System.Web.UI.WebControls.ListItem li in MultiListBox2.SecondListBox.Items)
            {
                arr += string.Format(",{0}", li.Value);
            }
            if (!arr.Equals(""))
            {
                arr += ",";
            }
            return arr;
        }

    }
}
