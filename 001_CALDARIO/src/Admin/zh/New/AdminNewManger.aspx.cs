/*
 * Shows, creates, edits or deletes a single news item. The CMD and NewId query parameters choose
 * what happens and are read when the page object is constructed. Every request needs browse
 * permission. On first load, OnStart fills all controls from entity NewId and then acts on CMD: it
 * adds header buttons, or it deletes. Related news and products are picked with two-list boxes,
 * where the second list holds the chosen items. Visibility roles are shown as same-named
 * checkboxes. On save, Button1_Click reads the posted form values, stores the lists and roles as
 * comma-wrapped id strings such as ",3,8,", checks Add or Edit permission according to CMD, and
 * writes through RUD_NewsEntity.
 */
using System;
using DataLayer;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer.WebControls;

namespace CALDARIO.Admin.zh.New
{
    public class AdminNewManger : DataLayer.AdminBasePage
    {
        protected HeadMenuWebControls HeadMenuWebControls1;
        protected TabOptionWebControls TabOptionWebControls1;
        protected TabOptionItem TabOptionItem1;
        protected HiddenField HFClassId;
        protected TextBox ClassId_Input;
        protected TextBox Title_Input;
        protected TextBox Plusher_Input;
        protected TextBox NewSource_Input;
        protected TextBox CommCount_Input;
        protected CheckBox IsFirst_Input;
        protected CheckBox IsHot_Input;
        protected CheckBox IsRec_Input;
        protected CheckBox IsShowFont_Input;
        protected CheckBox IsTop_Input;
        protected CheckBox IsPic_Input;
        protected Literal LiNewRole;
        protected TextBox SortNum_Input;
        protected TextBox NewTpath_Input;
        protected TextBox AddDate_Input;
        protected TextBox NewReContent_Input;
        protected FredCK.FCKeditorV2.FCKeditor NewContent_Input;
        protected TabOptionItem TabOptionItem3;
        protected TextBox PhotoUrl_Input;
        protected HtmlInputButton Buttonb;
        protected TabOptionItem TabOptionItem4;
        protected MultiListBox MultiListBox2;
        protected TabOptionItem TabOptionItem5;
        protected MultiListBox MultiListBox1;
        protected TabOptionItem TabOptionItem6;
        protected TextBox NewKey_Input;
        protected TextBox NewDesp_Input;
        protected HtmlTable PostButton;
        protected Button Button1;

        DataLayer.Reg.RegNum rg;
        DataLayer.Content.NewClass nc;
        DataLayer.Content.News ns;
        DataLayer.Content.Pro pro;
        DataLayer.Content.UserRoles us;
        //接收新闻ID
        private int NewId = (int)Common.sink("NewId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);
        //获取命令类型
        private string CMD = (string)Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String);

        protected void Page_Load(object sender, EventArgs e)
        {
            // Browse permission on "LJ0003" is enforced on every request; Add, Edit and Delete are
            // each checked again where they happen.
            CheckCurrentRole("LJ0003", PopedomType.Browse);
            rg = new DataLayer.Reg.RegNum();
            ns = new DataLayer.Content.News();
            pro = new Pro();
            us = new UserRoles();
            nc = new NewClass();
            if (!IsPostBack)
            {
                // Controls are filled only on the first request; on postback they keep the posted
                // values, which Button1_Click reads.
                OnStart();
            }
        }
        //执行页面启动操作
        private void OnStart()
        {
            NewsEntity ne = ns.GetNewsEntity(NewId);
            // The form is filled before the switch, so every command, including New and Delete,
            // loads entity NewId into the controls.
            OnStartData(ne);
            //根据命令类型确定做什么操作
            switch (CMD)
            {
                case "List":
                    // List hides the save-button table and offers only an Edit link, which makes
                    // the form view-only.
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "New":
                    break;
                case "Edit":
                    AddDeleteButton();
                    break;
                case "Delete":
                    // The item is deleted only when DeletePosted() returns true; otherwise nothing
                    // else happens.
                    if (DeletePosted()) DelData(NewId);
                    break;
                default: break;
            }
        }
        //添加修改按钮
        private void AddEditButton()
        {
            HeadMenuButtonItem hb = new HeadMenuButtonItem();
            hb.ButtonPopedom = PopedomType.Edit;
            hb.ButtonName = "新闻";
            hb.ButtonUrl = string.Format("?CMD=Edit&NewId={0}", this.NewId);
            HeadMenuWebControls1.ButtonList.Add(hb);
        }
        //添加删除按钮
        private void AddDeleteButton()
        {
            HeadMenuButtonItem hb = new HeadMenuButtonItem();
            hb.ButtonPopedom = PopedomType.Delete;
            hb.ButtonName = "新闻";
            hb.ButtonUrlType = UrlType.JavaScript;
            // The delete button runs the client-side DelData function with the delete URL instead
            // of linking to it directly.
            hb.ButtonUrl = string.Format("DelData('?CMD=Delete&NewId={0}')", this.NewId);
            HeadMenuWebControls1.ButtonList.Add(hb);

            HeadMenuButtonItem hb1 = new HeadMenuButtonItem();
            hb1.ButtonPopedom = PopedomType.Browse;
            hb1.ButtonIcon = "back.gif";
            hb1.ButtonName = "返回";
            hb1.ButtonUrl = string.Format("?CMD=List&NewId={0}", this.NewId);
            HeadMenuWebControls1.ButtonList.Add(hb1);
        }
        

        //启动时获取要编辑的数据内容
        private void OnStartData(NewsEntity ne)
        {
            // The hidden field keeps the numeric class id, while the textbox shows the class
            // title; the save handler reads the id from the hidden field.
            HFClassId.Value = ne.ClassId.ToString();
            ClassId_Input.Text = nc.GetNewClassTitle(ne.ClassId);
            Title_Input.Text = ne.Title;
            Plusher_Input.Text = ne.Plusher;
            NewSource_Input.Text = ne.NewSource;
            CommCount_Input.Text = ne.CommCount.ToString();
            // Flags are stored as integers, and only the value 1 counts as checked.
            IsFirst_Input.Checked = ne.IsFirst == 1;
            IsHot_Input.Checked = ne.IsHot == 1;
            IsPic_Input.Checked = ne.IsPic == 1;
            IsRec_Input.Checked = ne.IsRec == 1;
            IsShowFont_Input.Checked = ne.IsShowFont == 1;
            IsTop_Input.Checked = ne.IsTop == 1;
            SortNum_Input.Text = ne.SortNum.ToString();
            NewTpath_Input.Text = ne.NewTpath;
            AddDate_Input.Text = Common.formatDate(ne.AddDate);
            NewContent_Input.Value = ne.NewContent;
            NewDesp_Input.Text = ne.NewDesp;
            NewKey_Input.Text = ne.NewKey;
            NewReContent_Input.Text = ne.NewReContent;
            PhotoUrl_Input.Text = ne.NewPic;
            //绑定相关新闻
            BindAddNew();
            //绑定相关产品
            BindAddPro();
            //绑定查看权限
            BindRoleLook();
        }
        private void BindAddNew()
        {
            int RowCount=0;
            List<NewsEntity> nes = ns.GetNewsListShort(new QueryParam(),ref RowCount);
            this.MultiListBox2.FirstListBox.DataSource = nes;
            MultiListBox2.DataTextField = "Title";
            MultiListBox2.DataValueField = "ID";
            this.MultiListBox2.DataBind();
            // Each stored related-news id is moved from the available list to the chosen list; ids
            // with no matching loaded item are ignored.
            string[] AddNews = ns.GetNewsAddNews(NewId);
            if (AddNews != null && AddNews.Length>0)
            {
                for (int i = 0; i < AddNews.Length; i++)
                {
                    ListItem li = MultiListBox2.FirstListBox.Items.FindByValue(AddNews[i]);
                    if (li != null)
                    {
                        MultiListBox2.FirstListBox.Items.Remove(li);
                        MultiListBox2.SecondListBox.Items.Add(li);
                    }
                }
            }
        }

        private void BindAddPro()
        {
            int RowCount=0;
            List<ProductsEntity> pros = pro.GetProductsListShort(new QueryParam(), ref RowCount);
            this.MultiListBox1.FirstListBox.DataSource = pros;
            MultiListBox1.DataTextField = "ProShortName";
            MultiListBox1.DataValueField = "ID";
            this.MultiListBox1.DataBind();
            // Related product ids come from the news object as well; matching products are moved
            // into the chosen list in the same way.
            string[] AddPros = ns.GetNewsAddPro(NewId);
            if (AddPros != null && AddPros.Length > 0)
            {
                for (int i = 0; i < AddPros.Length; i++)
                {
                    ListItem li = MultiListBox1.FirstListBox.Items.FindByValue(AddPros[i]);
                    if (li != null)
                    {
                        MultiListBox1.FirstListBox.Items.Remove(li);
                        MultiListBox1.SecondListBox.Items.Add(li);
                    }
                }
            }
        }
        //绑定查看权限
        private void BindRoleLook()
        {
            List<RolesEntity> res = new List<RolesEntity>();
            // A pseudo-role with id 0 is placed first, so index 0 in the loop below is always this
            // anonymous entry.
            RolesEntity re = new RolesEntity();
            re.ID = 0;
            re.RoleName = "匿名用户";
            re.Description = "匿名用户";
            res.Add(re);
            int RowCount = 0;
            QueryParam qp = new QueryParam();
            List<RolesEntity> roles = us.GetRolesList(qp, ref RowCount);
            foreach (RolesEntity e in roles)
            {
                res.Add(e);
            }
            // RoleId is a comma-wrapped list such as ",0,12,". Wrapping each id as ",id," keeps
            // role 1 from matching inside ",12,".
            string MyRole = ns.GetNewsEntity(NewId).RoleId;
            string html = "";
            if (res.Count > 0)
            {
                for (int i = 0; i < res.Count; i++)
                {
                    string roleflag = "," + res[i].ID + ",";
                    string str = "";
                    if (string.IsNullOrEmpty(MyRole))
                    {
                        // When no roles are stored, only the anonymous entry at index 0 starts
                        // checked.
                        if (i == 0) str = "checked";
                        else str = "";
                    }
                    else if (MyRole.Contains(roleflag))
                    {
                        str = "checked";
                    }
                    else
                    {
                        str = "";
                    }
                    // All checkboxes share the name checkbox1, so the checked ids post as one
                    // comma-joined value that Button1_Click reads.
                    html += string.Format("<input type='checkbox' name='checkbox1' id='checkbox1' value='{0}' {1} />{2}", res[i].ID, str, res[i].RoleName);
                }
            }
            LiNewRole.Text = html;
        }
        //保存新闻数据
        protected void Button1_Click(object sender, EventArgs e)
        {
            NewsEntity ne = new NewsEntity();
            string Title = (string)Common.sink(Title_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            //防止单个标题逗号截字
            ne.Title = Title.Replace(","," ");
            ne.Plusher = (string)Common.sink(Plusher_Input.UniqueID, MethodType.Form, 100, (int)DataRequired.Required, DataType.String);
            ne.NewSource = (string)Common.sink(NewSource_Input.UniqueID, MethodType.Form, 100, (int)DataRequired.NoRequired, DataType.String);
            ne.CommCount = (int)Common.sink(CommCount_Input.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Int32);
            // Checkbox fields are read as DataType.Bool and then cast to int, which matches the
            // 1-means-checked rule used when loading.
            ne.IsFirst = (int)Common.sink(IsFirst_Input.UniqueID, MethodType.Form, 5, (int)DataRequired.NoRequired, DataType.Bool);
            ne.IsHot = (int)Common.sink(IsHot_Input.UniqueID, MethodType.Form, 5, (int)DataRequired.NoRequired, DataType.Bool);
            ne.IsPic = (int)Common.sink(IsPic_Input.UniqueID, MethodType.Form, 5, (int)DataRequired.NoRequired, DataType.Bool);
            ne.IsRec = (int)Common.sink(IsRec_Input.UniqueID, MethodType.Form, 5, (int)DataRequired.NoRequired, DataType.Bool);
            ne.IsShowFont = (int)Common.sink(IsShowFont_Input.UniqueID, MethodType.Form, 5, (int)DataRequired.NoRequired, DataType.Bool);
            ne.IsTop = (int)Common.sink(IsTop_Input.UniqueID, MethodType.Form, 5, (int)DataRequired.NoRequired, DataType.Bool);
            ne.SortNum = (int)Common.sink(SortNum_Input.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Int32);
            ne.NewTpath = (string)Common.sink(NewTpath_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            ne.AddDate = (DateTime)Common.sink(AddDate_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.Required, DataType.DateTime);
            ne.NewContent = NewContent_Input.Value;
            ne.NewDesp = (string)Common.sink(NewDesp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            ne.NewKey = (string)Common.sink(NewKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            ne.NewReContent = (string)Common.sink(NewReContent_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
            // Checked roles posted as "0,2" are stored as ",0,2,", the format that BindRoleLook
            // searches.
            ne.RoleId = string.Format(",{0},", (string)Common.sink("checkbox1", MethodType.Form, 100, (int)DataRequired.NoRequired, DataType.String));
            ne.ClassId = (int)Common.sink(HFClassId.UniqueID, MethodType.Form, 10, (int)DataRequired.Required, DataType.Int32);
            //保存相关新闻,产品
            ne.AndNews = SaveAddNew();
            ne.AndPros = SaveAddPro();
            // The selected class's ClassPath is copied onto the news item, so the class entity
            // must exist for the id in the hidden field.
            ne.ClassPath = nc.GetNewClassEntity(ne.ClassId).ClassPath;
            ne.NewPic = (string)Common.sink(PhotoUrl_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            // Permission is checked only after every form field has been read; each command
            // requires its own right.
            if (CMD == "New")
            {
                CheckCurrentRole("LJ0003", PopedomType.Add);
                ne.DataTable_Action_ = DataTable_Action.Insert;
                ns.RUD_NewsEntity(ne);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.None, Common.GetHomeBaseUrl("News.aspx"));
            }
            else if (CMD == "Edit")
            {
                CheckCurrentRole("LJ0003", PopedomType.Edit);
                ne.DataTable_Action_ = DataTable_Action.Update;
                // Edit updates the row named by the query-string NewId, not by anything in the
                // form.
                ne.ID = this.NewId;
                ns.RUD_NewsEntity(ne);
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.None, Common.GetHomeBaseUrl("News.aspx"));
            }
            else {
                // Any CMD other than New or Edit reaches this point, and nothing is saved.
                EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("News.aspx"));
            }
        }
        //保存相关新闻
        private string SaveAddNew()
        {
            string strAddNews = "";
            foreach (ListItem li in MultiListBox2.SecondListBox.Items)
            {
                // Chosen items 3 and 8 build ",3,8", and the trailing comma below turns it into
                // ",3,8,".
                strAddNews += string.Format(",{0}", li.Value);
            }
            // An empty chosen list stays "" and gets no comma at all.
            if (!strAddNews.Equals(""))
            {
                strAddNews += ",";
            }
            return strAddNews;
        }
        //保存相关产品
        private string SaveAddPro()
        {
            string strAddPros = "";
            foreach (ListItem li in MultiListBox1.SecondListBox.Items)
            {
                strAddPros += string.Format(",{0}", li.Value);
            }
            if (!strAddPros.Equals(""))
            {
                strAddPros += ",";
            }
            return strAddPros;
        }

        //删除操作
        private void DelData(int id)
        {
            // Delete permission is checked here, inside the delete path, before the entity is
            // built.
            CheckCurrentRole("LJ0003", PopedomType.Delete);
            int re = 0;
            NewsEntity ne = new NewsEntity();
            ne.ID = id;
            ne.DataTable_Action_ = DataTable_Action.Delete;
            re = ns.RUD_NewsEntity(ne);
            // A message appears only when RUD_NewsEntity reports more than zero affected rows;
            // otherwise the page shows no confirmation.
            if (re > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.None, Common.GetHomeBaseUrl("News.aspx"));
            }
        }
    }
}
