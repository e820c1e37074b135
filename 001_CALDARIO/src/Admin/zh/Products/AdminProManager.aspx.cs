/*
 * Serves as the admin page for adding, viewing, editing and deleting one product; the CMD and
 * ProId query values choose the mode and the record. On the first request Page_Load builds the
 * data-access objects and OnStart loads the product into the controls. OnStart also renders HTML
 * fragments for view roles, attributes and member prices, then adds header buttons for the chosen
 * CMD. On the postback save, Button1_Click reads every field back and packs the related lists into
 * comma-wrapped or '§'-terminated strings. It then inserts or updates the product and rewrites the
 * per-role prices. The names of the rendered inputs (checkbox1, proAttN, upriceN, Num) must match
 * the names the save side reads.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer.WebControls;

namespace CALDARIO.Admin.zh.Products
{
    public partial class AdminProManager : AdminBasePage
    {
        DataLayer.Content.Pro pro;
        ProClass pc;
        News ns;
        UserRoles us;
        RolesPrice rp;
        /// <summary>
        /// Read from the query string when the page object is built, so every request, postbacks
        /// included, sees the URL's ProId. It is passed as not required, so the New command can
        /// open the page without one.
        /// </summary>
        private int ProId = (int)Common.sink("ProId", MethodType.QueryString, 10,(int)DataRequired.NoRequired,DataType.Int32);
        /// <summary>
        /// CMD is required. OnStart and Button1_Click compare it against the exact strings New,
        /// List, Edit and Delete.
        /// </summary>
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10,(int)DataRequired.Required,DataType.String);

        protected void Page_Load(object sender, EventArgs e)
        {
            // Browse permission is enough to open the page. The Add, Edit and Delete permission
            // checks are made later, only on the path that needs each one.
            CheckCurrentRole("LJ0013", PopedomType.Browse);
            // The data-access objects are created on every request, before the IsPostBack test,
            // because the save handler and its helpers use them on postbacks too.
            pro = new DataLayer.Content.Pro();
            pc = new ProClass();
            ns = new News();
            us = new UserRoles();
            rp = new RolesPrice();
            // Controls are filled only on the first request. On a postback they keep the posted
            // values, which Button1_Click then reads back.
            if (!IsPostBack)
            {
                OnStart();
            }
        }

        private void OnStart()
        {
            // The record is loaded and shown for every command, so New and Delete also pass
            // through OnStartData with whatever ProId the URL carries.
            ProductsEntity PROE = pro.GetProductsEntity(ProId);
            OnStartData(PROE);
            switch (CMD)
            {
                case "New":
                     break;
                case "List":
                    // List is a read-only view: the save area is hidden and the only added button
                    // leads to this page with CMD=Edit.
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "Edit":
                     // Edit keeps the save area visible and adds Delete and Back buttons.
                     AddDeleteButton();
                    break;
                case "Delete":
                    // When DeletePosted returns false the case ends here, so nothing is deleted
                    // and no message is shown.
                    if (!DeletePosted()) break;
                    DelData(ProId);
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("删除ID({0})成功!", ProId), Icon_Type.Success, Common.GetHomeBaseUrl("Pro.aspx"));
                     break;
                // Any CMD outside the four known values shows an error whose link leads to
                // Default.aspx.
                default:
                     EventMessage.MessageBox((int)MessageType.Error, "不存在操作字符串!", "不存在操作字符串!",
     Icon_Type.Error, Common.GetHomeBaseUrl("Default.aspx"));
                     break;
            }
        }

        private void AddEditButton()
        {
            HeadMenuButtonItem item = new HeadMenuButtonItem();
            item.ButtonPopedom = PopedomType.Edit;
            item.ButtonName = "产品";
            item.ButtonUrl = string.Format("?CMD=Edit&ProId={0}", ProId);
            HeadMenuWebControls1.ButtonList.Add(item);
        }

        private void AddDeleteButton()
        {
            HeadMenuButtonItem itemD1 = new HeadMenuButtonItem();
            itemD1.ButtonPopedom = PopedomType.Delete;
            itemD1.ButtonName = "产品";
            // With the JavaScript URL type, the button runs the DelData script call built on the
            // next line, passing it the delete query string.
            itemD1.ButtonUrlType = UrlType.JavaScript;
            itemD1.ButtonUrl = string.Format("DelData('?CMD=Delete&ProId={0}')", ProId);
            HeadMenuWebControls1.ButtonList.Add(itemD1);

            HeadMenuButtonItem itemD3 = new HeadMenuButtonItem();
            itemD3.ButtonPopedom = PopedomType.Browse;
            itemD3.ButtonIcon = "back.gif";
            itemD3.ButtonName = "返回";
            itemD3.ButtonUrl = string.Format("?CMD=List&ProId={0}", ProId);
            HeadMenuWebControls1.ButtonList.Add(itemD3);
        }

        /// <summary>
        /// 为所有控件设置开始值
        /// </summary>
        /// <param name="proe"></param>
        public void OnStartData(ProductsEntity proe)
        {
            ProLongName_Input.Text = proe.ProLongName;
            ProShortName_Input.Text = proe.ProShortName;
            HFProClassId.Value = proe.ProClassId.ToString();
            ProClassId_Input.Text = pc.GetProClassTitle(proe.ProClassId);
            ProNum_Input.Text = proe.ProNum;
            ProGuChun_Input.Text = proe.ProGuChun.ToString();
            // Flags are stored as integers, and only the value 1 ticks a box; 0 or any other
            // number leaves it clear.
            ProIsHot_Input.Checked = proe.ProIsHot == 1;//设置是否热卖
            ProIsNew_Input.Checked = proe.ProIsNew == 1;
            ProIsRec_Input.Checked = proe.ProIsRec == 1;
            ProIsSpec_Input.Checked = proe.ProIsSpec == 1;
            ProIsUp_Input.Checked = proe.ProIsUp == 1;
            ProLookCount_Input.Text = proe.ProLookCount.ToString();
            ProSortOrder_Input.Text = proe.ProSortOrder.ToString();
            ProJF_Input.Text = proe.ProJF.ToString();
            ProTemPath_Input.Text = proe.ProTemPath;
            // The add-date box gets the current date, not the stored ProAddDate. Button1_Click
            // saves whatever date is in the box.
            ProAddDate_Input.Text = Common.formatDate(System.DateTime.Now);
            ProContent_Input.Value = proe.ProContent;
            ProBigPic_Value.Text = proe.ProBigPic;
            ProSmallPic_Value.Text = proe.ProSmallPic;
            ProKey_Input.Text = proe.ProKey;
            ProDescp_Input.Text = proe.ProDescp;
            // Prices are shown with two decimals; for example, 12.5 becomes 12.50.
            ProPrice_Input.Text = proe.ProPrice.ToString("0.00");
            ProPPice_Input.Text = proe.ProPPice.ToString("0.00");
            // These helpers fill list boxes and HTML fragments whose posted values Button1_Click,
            // SaveRolePrice and the Save* methods read back.
            BindAddProId();//浏览以前添加的相关产品
            BindAddNewId();//浏览以前添加的相关新闻
            BindRolesLook();//查看权限
            AddASPLit();//添加产品属性
            AddUserPirce();
            BindProNum();//添加编号
        }

        /// <summary>
        /// 浏览以前添加的相关新闻
        /// </summary>
        private void BindAddNewId()
        {
            // Filled by reference by the list call and not used afterwards.
            int totalCount = 0;
            // 获取新闻列表
            List<NewsEntity> news = ns.GetNewsListShort(new QueryParam(), ref totalCount);
            //浏览新闻
            MultiListBox2.FirstListBox.DataSource = news;
            // Each item shows the news title and carries its ID as the value, so the stored
            // related-news IDs can be matched by value.
            MultiListBox2.DataTextField = "Title";
            MultiListBox2.DataValueField = "ID";
            MultiListBox2.DataBind();
            // 选择相关新闻
            string[] ns_s = pro.GetProAddNews(ProId);
            // A null or empty result leaves every news item in the first box, meaning none is
            // selected.
            if (ns_s != null&&ns_s.Length!=0)
            {
                for (int i = 0; i < ns_s.Length; i++)
                {
                    // An ID with no matching item, for example a deleted news entry, is skipped.
                    // Each matched item moves to the second box, which SaveAddNews reads on save.
                    ListItem li = MultiListBox2.FirstListBox.Items.FindByValue(ns_s[i]);
                    if (li != null)
                    {
                        MultiListBox2.FirstListBox.Items.Remove(li);
                        MultiListBox2.SecondListBox.Items.Add(li);
                    }
                }
            }
        }

        /// <summary>
        /// 浏览以前添加的相关产品
        /// </summary>
        private void BindAddProId()
        {
            // Same pattern as BindAddNewId, applied to products: all products go into the first
            // box and the stored related ones move to the second.
            int totalCount = 0;
            // 获取产品列表
            List<ProductsEntity> pros = pro.GetProductsListShort(new QueryParam(), ref totalCount);
            //浏览产品
            MultiListBox1.FirstListBox.DataSource = pros;
            MultiListBox1.DataTextField = "ProShortName";
            MultiListBox1.DataValueField = "ID";
            MultiListBox1.DataBind();
            // 选择相关产品
            string[] ps = pro.GetProAddPros(ProId);
            if (ps != null && ps.Length != 0)
            {
                for (int i = 0; i < ps.Length; i++)
                {
                    // Matching is by the ID string; IDs with no item in the list are skipped.
                    ListItem li = MultiListBox1.FirstListBox.Items.FindByValue(ps[i]);
                    if (li != null)
                    {
                        MultiListBox1.FirstListBox.Items.Remove(li);
                        MultiListBox1.SecondListBox.Items.Add(li);
                    }
                }
            }
        }

        /// <summary>
        /// 查看权限
        /// </summary>
        private void BindRolesLook()
        {
            // A pseudo-role with ID 0 for anonymous visitors is placed first, ahead of the roles
            // read from the data layer.
            List<RolesEntity> rollist = new List<RolesEntity>();
            RolesEntity anonymous = new RolesEntity();
            anonymous.ID = 0; anonymous.RoleName = "匿名用户"; anonymous.Description = "匿名用户";
            rollist.Add(anonymous);
            int TotalCount=0;
            QueryParam qup = new QueryParam();
            List<RolesEntity> role = us.GetRolesList(qup, ref TotalCount);
            foreach (RolesEntity rri in role)
            {
                rollist.Add(rri);
            }
            // The product is fetched again here instead of reusing the entity OnStart already
            // loaded.
            string prolookrole = pro.GetProductsEntity(ProId).ProRole;
            string listr = "";
            if (rollist.Count != 0)
            {
                for (int i = 0; i < rollist.Count; i++)
                {
                    // Both the ID and the stored ProRole are wrapped in commas, so ",3," matches
                    // inside ",0,3," but not inside ",13,".
                    string rol = "," + rollist[i].ID + ",";
                    string check = "";
                    // With no stored roles, only the first entry (anonymous, ID 0) is ticked.
                    if (string.IsNullOrEmpty(prolookrole))
                    {
                        if (i == 0) check = "checked"; else check = "";
                    }
                    else
                    {
                        if (prolookrole.Contains(rol))
                        {
                            check = "checked";
                        }
                        else { 
                            check = "";
                        }
                    }
                    // Every box shares the name checkbox1. The browser posts the ticked values
                    // together, and Button1_Click wraps them in commas to rebuild the ProRole
                    // format.
                    listr += string.Format("<input type='checkbox' name='checkbox1' id='checkbox1' value='{0}' {1} />{2}", rollist[i].ID, check, rollist[i].RoleName);
                }
            }
            LiProRole.Text = listr;
        }

        /// <summary>
        /// 添加ASP
        /// </summary>
        private void AddASPLit()
        {
            // Attribute names and values are stored as two parallel '§'-terminated strings and are
            // paired by position.
            ProductsEntity pe = pro.GetProductsEntity(ProId);
            string proatt = pe.ProAttName;
            string proattv = pe.ProAttValue;
            if (!(string.IsNullOrEmpty(proatt) || string.IsNullOrEmpty(proattv)))
            {
                // A trailing '§' leaves an empty last element; for example, "Color§Size§" splits
                // into three parts, so two attributes are rendered.
                string[] attname = proatt.Split('§');
                string[] attnamev = proattv.Split('§');
                if (!(attname.Length == 0 || attnamev.Length == 0))
                {
                    // Num holds the attribute count, and SaveAttName and SaveAttValue read it back
                    // to know how many numbered fields to collect.
                    Num.Text = (attname.Length - 1).ToString();
                    for (int i = 0; i < (attname.Length - 1); i++)
                    {
                        // Fields are numbered from 1 and values are HTML-encoded. The text is
                        // appended, so this must run once per request.
                        aspLit.Text += string.Format("属性：<input type='text' id='proAtt{0}' name='proAtt{0}' value='{1}'/>值：<input type='text' id='proAttValue{0}' name='proAttValue{0}' value='{2}'/><br/>", i + 1, HttpUtility.HtmlEncode(attname[i]), HttpUtility.HtmlEncode(attnamev[i]));
                    }
                }
            }
        }

        /// <summary>
        /// 得到会员价格
        /// </summary>
        private void AddUserPirce()
        {
            // Only real roles get a price row here; the anonymous pseudo-role is not included.
            int totalCount = 0;
            QueryParam qup = new QueryParam();
            List<RolesEntity> roles = us.GetRolesList(qup, ref totalCount);
            string listr = "<table>{0}</table>";
            string tri = "";
            foreach (RolesEntity re in roles)
            {
                // Looks up the stored price for this role, product and language. The row ID is
                // read through .Price without a null test, so the lookup must return an entity.
                string price = rp.GetRolesPriceEntityBy(re.ID,ProId, (int)Language.Font).Price.ToString("0.00");
                // Inputs are named uprice{RoleID}, the same names SaveRolePrice reads on save.
                tri += string.Format("<tr><td><input name=\"uprice{0}\" id=\"uprice{0}\"  value=\"{1}\"/>{2}</td></tr>", re.ID,price, HttpUtility.HtmlEncode(re.RoleName));
            }
            // With no roles, LiUR keeps its markup value.
            if (tri != "")
            {
                LiUR.Text = string.Format(listr,tri);
            }
        }

        /// <summary>
        /// 绑定产品编号
        /// </summary>
        private void BindProNum()
        {
            // A number is generated only for new products; other commands keep the stored ProNum.
            if (CMD == "New")
            {
                bool exists = true;
                string proNum ="";
                // The loop keeps drawing "P-" plus Common.sRndNum(5) until ProNumExists finds no
                // product using that number.
                while (exists)
                {
                    proNum = string.Format("P-{0}", Common.sRndNum(5));
                    exists = ProNumExists(proNum);
                }
                ProNum_Input.Text = proNum;
            }
        }

        /// <summary>
        /// Builds a where clause for the number and checks only the total count the list call
        /// reports; the returned list itself is ignored.
        /// </summary>
        private bool ProNumExists(string proNum)
        {
            QueryParam qup = new QueryParam();
            qup.Where = string.Format("where ProNum = '{0}'", proNum);
            int totalCount = 0;
            pro.GetProductsList(qup, ref totalCount);
            return totalCount > 0;
        }

        /// <summary>
        /// 普通点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
           // A fresh entity is filled entirely from the posted form, so any field not read here is
           // not carried over from the stored record.
           ProductsEntity proe =new ProductsEntity(); 
            // Server controls are read by UniqueID because that is the name they post under.
            proe.ProNum =(string) Common.sink(ProNum_Input.UniqueID,MethodType.Form, 30,(int)DataRequired.Required,DataType.String);
            string longname =(string)Common.sink(ProLongName_Input.UniqueID,MethodType.Form, 200,(int)DataRequired.Required,DataType.String);
            string shortname = (string)Common.sink(ProShortName_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            // Commas in the names are replaced by spaces before saving.
            proe.ProLongName = longname.Replace(",", " ");
            proe.ProShortName =shortname.Replace(",", " ");
            proe.ProJF =(int) Common.sink(ProJF_Input.UniqueID,MethodType.Form, 20,(int)DataRequired.NoRequired,DataType.Int32);
            proe.ProGuChun =(int)Common.sink(ProGuChun_Input.UniqueID,MethodType.Form, 20,(int)DataRequired.NoRequired,DataType.Int32);
            // The checkboxes are read as DataType.Bool and cast to int, matching the integer flags
            // OnStartData compares against 1.
            proe.ProIsHot = (int)Common.sink(ProIsHot_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.Bool);
            proe.ProIsNew =(int)Common.sink(ProIsNew_Input.UniqueID,MethodType.Form, 20,(int)DataRequired.NoRequired,DataType.Bool);
            proe.ProIsRec =(int)Common.sink(ProIsRec_Input.UniqueID,MethodType.Form, 20,(int)DataRequired.NoRequired,DataType.Bool);
            proe.ProIsSpec =(int)Common.sink(ProIsSpec_Input.UniqueID,MethodType.Form, 20,(int)DataRequired.NoRequired,DataType.Bool);
            proe.ProIsUp =(int)Common.sink(ProIsUp_Input.UniqueID,MethodType.Form, 20,(int)DataRequired.NoRequired,DataType.Bool);
            proe.ProLookCount =(int)Common.sink(ProLookCount_Input.UniqueID,MethodType.Form, 20,(int)DataRequired.NoRequired,DataType.Int32);
            proe.ProSortOrder=(int)Common.sink(ProSortOrder_Input.UniqueID,MethodType.Form, 20,(int)DataRequired.NoRequired,DataType.Int32);
            proe.ProClassId = (int)Common.sink(HFProClassId.UniqueID, MethodType.Form, 10, (int)DataRequired.Required, DataType.Int32);
            proe.ProTemPath = (string)Common.sink(ProTemPath_Input.UniqueID, MethodType.Form,200,(int)DataRequired.NoRequired,DataType.String);
            proe.ProAddDate =(DateTime) Common.sink(ProAddDate_Input.UniqueID,MethodType.Form, 12,(int)DataRequired.Required,DataType.DateTime);
            // The editor content is taken straight from the control, not through Common.sink.
            proe.ProContent = ProContent_Input.Value;
            proe.ProBigPic = (string)Common.sink(ProBigPic_Value.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            proe.ProSmallPic = (string)Common.sink(ProSmallPic_Value.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            proe.ProKey = (string)Common.sink(ProKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            proe.ProDescp = (string)Common.sink(ProDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            // The joined checkbox1 values are wrapped in commas; for example, "0,3" becomes
            // ",0,3,", the form BindRolesLook searches.
            proe.ProRole = string.Format(",{0},",(string)Common.sink("checkbox1",MethodType.Form, 100,(int)DataRequired.NoRequired,DataType.String));
            // The converted value is turned back into text and parsed as a decimal for both
            // prices.
            proe.ProPrice = decimal.Parse(Common.sink(ProPrice_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.Float).ToString());
            proe.ProPPice = decimal.Parse(Common.sink(ProPPice_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.Float).ToString());
            // The class path is copied from the selected class, so it follows the HFProClassId
            // value posted by the form.
            proe.ProClassPath = pc.GetProClassEntity(proe.ProClassId).ClassPath;
            // Related news and products come from the second list boxes, and attributes come from
            // the numbered fields.
            proe.ProNews = SaveAddNews();
            proe.ProIds = SaveAddPro();
            proe.ProAttName = SaveAttName();
            proe.ProAttValue = SaveAttValue();
            // Only New and Edit save; the permission for each is checked after the form has been
            // read and before any write.
            if (CMD == "New")
            {
                CheckCurrentRole("LJ0013", PopedomType.Add);
                proe.DataTable_Action_ = DataTable_Action.Insert;
                // For an insert, a positive return is taken as the new product ID and is passed to
                // SaveRolePrice.
                int insertProId = pro.RUD_ProductsEntity(proe);
                if (insertProId > 0)
                {
                    SaveRolePrice(insertProId);
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("添加ID({0})成功!", insertProId), Icon_Type.Success, Common.GetHomeBaseUrl("Pro.aspx"));
                }
                EventMessage.MessageBox((int)MessageType.Error, "操作失败", "添加失败!", Icon_Type.Error, Common.GetHomeBaseUrl("Pro.aspx"));
            }
            else if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0013", PopedomType.Edit);
                proe.DataTable_Action_ = DataTable_Action.Update;
                // Updates target the ProId from the query string, not a posted value.
                proe.ID = ProId;
                int result = pro.RUD_ProductsEntity(proe);
                if (result > 0)
                {
                    SaveRolePrice(ProId);
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", string.Format("修改ID({0})成功!", ProId), Icon_Type.Success, Common.GetHomeBaseUrl("Pro.aspx"));
                }
                EventMessage.MessageBox((int)MessageType.Error, "操作失败", string.Format("修改ID({0})失败!", ProId), Icon_Type.Error, Common.GetHomeBaseUrl("Pro.aspx"));
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!",
            Icon_Type.Error, Common.GetHomeBaseUrl("Pro.aspx"));
            }
        }

        /// <summary>
        /// Deletes the product row first; the role prices for ProId in the Language.Font language
        /// are removed only if the product delete reports a positive result.
        /// </summary>
        private void DelData(int id)
        {
            CheckCurrentRole("LJ0013", PopedomType.Delete);
            int re = 0;
            ProductsEntity pror = new ProductsEntity();
            pror.ID = ProId;
            pror.DataTable_Action_ = DataTable_Action.Delete;
            re = pro.RUD_ProductsEntity(pror);
            if (re > 0)
            {
                List<RolesPriceEntity> rpl = rp.GetRolesPriceListByProId(ProId, (int)Language.Font);
                foreach (RolesPriceEntity rolePrice in rpl)
                {
                    rolePrice.DataTable_Action_ = DataTable_Action.Delete;
                    rp.RUD_RolesPriceEntity(rolePrice);
                }
            }
        }

        /// <summary>
        /// 保存需要添加的属性
        /// </summary>
        /// <returns></returns>
        private string SaveAttName()
        {
            // Returns an empty string when Num is missing or zero, which AddASPLit treats as no
            // attributes.
            string re = "";
            int attCount = (int)Common.sink(Num.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Int32);
            if (attCount > 0)
            {
                for (int o = 0; o < attCount; o++)
                {
                    // Reads fields ProAtt1 to ProAtt{Num}, each limited to 20 characters.
                    string name = (string)Common.sink(string.Format("ProAtt{0}", o+1), MethodType.Form, 20,(int)DataRequired.NoRequired, DataType.String);
                    // Each name is followed by '§'; for example, Color and Size give
                    // "Color§Size§", the trailing-separator form AddASPLit splits.
                    re += string.Format("{0}§", name);
                }
            }
            return re;
        }

        /// <summary>
        /// Mirror of SaveAttName for the value fields, using the same Num, so names and values stay
        /// paired by position.
        /// </summary>
        private string SaveAttValue()
        {
            string re = "";
            int attCount = (int)Common.sink(Num.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Int32);
            if (attCount > 0)
            {
                for (int o = 0; o < attCount; o++)
                {
                    string namev = (string)Common.sink(string.Format("ProAttValue{0}", o + 1), MethodType.Form, 20,(int)DataRequired.NoRequired,DataType.String);
                    re += string.Format("{0}§", namev);
                }
            }
            return re;
        }

        /// <summary>
        /// 保存所需要的相关产品ID
        /// </summary>
        /// <returns></returns>
        private string SaveAddPro()
        {
            // Item values 4 and 9 give ",4,9,"; an empty second box gives "". The comma wrapping
            // lets stored IDs be matched whole.
            string re = "";
            foreach (ListItem li in MultiListBox1.SecondListBox.Items)
            {
                re += string.Format(",{0}", li.Value);
            }
            if (!re.Equals(""))
            {
                re += ",";
            }
            return re;
        }

        /// <summary>
        /// 保存需要的相关新闻
        /// </summary>
        /// <returns></returns>
        private string SaveAddNews()
        {
            // Same comma-wrapped format as SaveAddPro, built from the selected news IDs.
            string re = "";
            foreach (ListItem li in MultiListBox2.SecondListBox.Items)
            {
                re += string.Format(",{0}", li.Value);
            }
            if (!re.Equals(""))
            {
                re += ",";
            }
            return re;
        }

        /// <summary>
        /// Replaces the price of every role for the product: any existing row is deleted and a new
        /// one inserted, in the Language.Font language.
        /// </summary>
        private void SaveRolePrice(int id)
        {
            int totalCount = 0;
            List<RolesEntity> roles = us.GetRolesList(new QueryParam(), ref totalCount);
            // Relies on GetRolesList setting totalCount; a count of zero skips every role.
            if (totalCount != 0)
            {
                foreach (RolesEntity rle in roles)
                {
                    // Reads the uprice{RoleID} input rendered by AddUserPirce.
                    decimal PriceQ = decimal.Parse(Common.sink(string.Format("uprice{0}", rle.ID), MethodType.Form, 10,(int)DataRequired.NoRequired,DataType.Float).ToString());
                    RolesPriceEntity rre = rp.GetRolesPriceEntityBy(rle.ID, id, (int)Language.Font);
                    // An ID of 0 means no stored price exists, so there is nothing to delete
                    // before the insert.
                    if (rre.ID != 0)
                    {
                        rre.DataTable_Action_ = DataTable_Action.Delete;
                        rp.RUD_RolesPriceEntity(rre);
                    }
                    // The entity just deleted is reused as the insert record with the new role,
                    // product, price and language.
                    rre.RoleId = rle.ID;
                    rre.ProId = id;
                    rre.Price = PriceQ;
                    rre.Language = (int)Language.Font;
                    rre.DataTable_Action_ = DataTable_Action.Insert;
                    rp.RUD_RolesPriceEntity(rre);
                }
            }
        }
    }
}
