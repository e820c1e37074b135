  /*
   * Admin page for one English news item, driven by the CMD and NewId query values. List hides the
   * save table and offers an edit link, New and Edit keep the form postable, and Delete removes
   * the record. On each first load the page reads the record for NewId and fills the inputs, the
   * related-news and related-product pickers and the role checkboxes. On save, Button1_Click reads
   * the posted fields and turns the pickers and checked roles into comma-wrapped ID strings. It
   * then inserts or updates through EnNews according to CMD, and each action checks its own
   * permission under the code LJ0004.
   */
  using System;
  using DataLayer;
  namespace CALDARIO.Admin.en.New
  {
  	public class EnAdminNewManger : DataLayer.AdminBasePage
  	{
  		protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
  		protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
  		protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
  		/// <summary>
  		/// Holds the ID of the chosen news class; the save reads this value, while ClassId_Input
  		/// only shows the class title.
  		/// </summary>
  		protected System.Web.UI.WebControls.HiddenField HFClassId;
  		protected System.Web.UI.WebControls.TextBox ClassId_Input;
  		protected System.Web.UI.WebControls.TextBox Title_Input;
  		protected System.Web.UI.WebControls.TextBox Plusher_Input;
  		protected System.Web.UI.WebControls.TextBox NewSource_Input;
  		protected System.Web.UI.WebControls.TextBox CommCount_Input;
  		protected System.Web.UI.WebControls.CheckBox IsFirst_Input;
  		protected System.Web.UI.WebControls.CheckBox IsHot_Input;
  		protected System.Web.UI.WebControls.CheckBox IsRec_Input;
  		protected System.Web.UI.WebControls.CheckBox IsShowFont_Input;
  		protected System.Web.UI.WebControls.CheckBox IsTop_Input;
  		protected System.Web.UI.WebControls.CheckBox IsPic_Input;
  		protected System.Web.UI.WebControls.Literal LiNewRole;
  		protected System.Web.UI.WebControls.TextBox SortNum_Input;
  		protected System.Web.UI.WebControls.TextBox NewTpath_Input;
  		protected System.Web.UI.WebControls.TextBox AddDate_Input;
  		protected System.Web.UI.WebControls.TextBox NewReContent_Input;
  		protected FredCK.FCKeditorV2.FCKeditor NewContent_Input;
  		protected DataLayer.WebControls.TabOptionItem TabOptionItem5;
  		protected System.Web.UI.WebControls.TextBox PhotoUrl_Input;
  		protected System.Web.UI.HtmlControls.HtmlInputButton Buttonb;
  		protected DataLayer.WebControls.TabOptionItem TabOptionItem3;
  		/// <summary>
  		/// MultiListBox2 picks related news and MultiListBox1 related products: FirstListBox holds
  		/// the candidates and SecondListBox the chosen items, whose values are saved as IDs.
  		/// </summary>
  		protected DataLayer.WebControls.MultiListBox MultiListBox2;
  		protected DataLayer.WebControls.TabOptionItem TabOptionItem4;
  		protected DataLayer.WebControls.MultiListBox MultiListBox1;
  		protected DataLayer.WebControls.TabOptionItem TabOptionItem2;
  		protected System.Web.UI.WebControls.TextBox NewKey_Input;
  		protected System.Web.UI.WebControls.TextBox NewDesp_Input;
  		protected System.Web.UI.HtmlControls.HtmlTable PostButton;
  		protected System.Web.UI.WebControls.Button Button1;
  		/// <summary>
  		/// NewId is read from the request as an int of at most 10 characters and is not required.
  		/// </summary>
  		private int EnNewId = (int)DataLayer.Common.sink("NewId", DataLayer.MethodType.Request, 10, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Int32);
  		/// <summary>
  		/// Field initializers run when the page object is built, so CMD and EnNewId are read before
  		/// Page_Load; CMD picks the mode in OnStart and whether Button1_Click inserts or updates.
  		/// </summary>
  		private string CMD = (string)DataLayer.Common.sink("CMD", DataLayer.MethodType.Request, 10, (int)DataLayer.DataRequired.Required, DataLayer.DataType.String);
  		private DataLayer.Content.EnNewClass nc;
  		private DataLayer.Content.EnNews ns;
  		private DataLayer.Content.EnPro pro;
  		private DataLayer.Content.UserRoles us;
  		protected void Page_Load(object sender, System.EventArgs e)
  		{
  			// Browse permission is checked on every request before anything is read; adding,
  			// editing and deleting check their own permission again at the moment they act.
  			this.CheckCurrentRole("LJ0004", DataLayer.Components.PopedomType.Browse);
  			// The services are created on postbacks too, because Button1_Click needs ns and nc
  			// while OnStart runs only on the first load.
  			ns = new DataLayer.Content.EnNews();
  			pro = new DataLayer.Content.EnPro();
  			us = new DataLayer.Content.UserRoles();
  			nc = new DataLayer.Content.EnNewClass();
  			if(!IsPostBack)
  			{
  				OnStart();
  			}
  			
  		}
  		private void OnStart()
  		{
  			// The record for NewId is loaded and shown for every CMD, New included, so the form
  			// starts from whatever that lookup returns.
  			DataLayer.Components.EnNewsEntity ne = ns.GetEnNewsEntity(EnNewId);
  			OnStartData(ne);
  			switch(CMD)
  			{
  				case "List":
  					// List mode hides the table holding the save button, so the form can be viewed
  					// but not posted, and it offers a link to Edit mode instead.
  					PostButton.Visible = false;
  					AddEditButton();
  					break;
  				case "New":
  					break;
  				// Edit keeps the save button and adds the delete and back buttons.
  				case "Edit":
  					AddDeleteButton();
  					break;
  				case "Delete":
  					// Delete runs only on a POST of this page with CMD=Delete and the delete token,
  					// sent by the JavaScript DelData link built below; a plain GET deletes nothing.
  					if(DeletePosted()) DelData(EnNewId);
  					break;
  				default:
  					break;
  			}
  		}
  		private void AddEditButton()
  		{
  			DataLayer.WebControls.HeadMenuButtonItem editbutton = new DataLayer.WebControls.HeadMenuButtonItem();
  			editbutton.ButtonPopedom = DataLayer.Components.PopedomType.Edit;
  			editbutton.ButtonName = "产品";
  			// The link points back to this page with CMD=Edit and the same NewId, so the next load
  			// fills the same record in edit mode.
  			editbutton.ButtonUrl = string.Format("?CMD=Edit&NewId={0}",EnNewId);
  			this.HeadMenuWebControls1.ButtonList.Add(editbutton);
  		}
  		private void AddDeleteButton()
  		{
  			DataLayer.WebControls.HeadMenuButtonItem delbutton = new DataLayer.WebControls.HeadMenuButtonItem();
  			delbutton.ButtonPopedom = DataLayer.Components.PopedomType.Delete;
  			delbutton.ButtonName = "产品";
  			// The JavaScript type makes the button run the DelData call below instead of following
  			// a URL; the URL handed to DelData is this page with CMD=Delete.
  			delbutton.ButtonUrlType = DataLayer.UrlType.JavaScript;
  			delbutton.ButtonUrl = string.Format("DelData('?CMD=Delete&NewId={0}')",EnNewId);
  			this.HeadMenuWebControls1.ButtonList.Add(delbutton);
  			//添加返回按钮
  			DataLayer.WebControls.HeadMenuButtonItem backbutton = new DataLayer.WebControls.HeadMenuButtonItem();
  			backbutton.ButtonPopedom = DataLayer.Components.PopedomType.Browse;
  			backbutton.ButtonIcon = "back.gif";
  			backbutton.ButtonName = "返回";
  			// Back returns to the EnNews.aspx list, passing NewId along with CMD=List.
  			backbutton.ButtonUrl = string.Format("EnNews.aspx?CMD=List&NewId={0}" ,EnNewId);
  			this.HeadMenuWebControls1.ButtonList.Add(backbutton);
  		}
  		#region 加载数据
  		/// <summary>
  		/// Runs only on the first load, so on a postback the values the browser posted are not
  		/// overwritten from the database.
  		/// </summary>
  		private void OnStartData(DataLayer.Components.EnNewsEntity ne)
  		{
  			// The hidden field carries the class ID through the postback, while ClassId_Input
  			// shows the class title from GetEnNewClassTitle.
  			HFClassId.Value = ne.EnClassId.ToString();
  			this.ClassId_Input.Text = nc.GetEnNewClassTitle(ne.EnClassId);
  			this.Title_Input.Text = ne.EnTitle;
  			this.Plusher_Input.Text = ne.EnPlusher;
  			this.NewSource_Input.Text = ne.EnNewSource;
  			this.CommCount_Input.Text = ne.EnCommCount.ToString();
  			// Flags are stored as ints and shown checked only when the value is exactly 1; any
  			// other value shows unchecked.
  			this.IsFirst_Input.Checked = ne.EnIsFirst == 1;
  			this.IsHot_Input.Checked = ne.EnIsHot == 1;
  			this.IsPic_Input.Checked = ne.EnIsPic == 1;
  			this.IsRec_Input.Checked = ne.EnIsRec == 1;
  			this.IsShowFont_Input.Checked = ne.EnIsShowFont == 1;
  			this.IsTop_Input.Checked = ne.EnIsTop == 1;
  			this.SortNum_Input.Text = ne.EnSortNum.ToString();
  			this.NewTpath_Input.Text = ne.EnNewTpath;
  			// The date is shown through formatDate; on save the same box is read back as a
  			// required DateTime of at most 20 characters.
  			this.AddDate_Input.Text = DataLayer.Common.formatDate(ne.EnAddDate);
  			// The editor takes the stored HTML as it is; on save its Value is read back directly
  			// rather than through sink.
  			this.NewContent_Input.Value = ne.EnNewContent;
  			this.NewDesp_Input.Text = ne.EnNewDesp;
  			this.NewKey_Input.Text = ne.EnNewKey;
  			this.NewReContent_Input.Text = ne.EnNewReContent;
  			this.PhotoUrl_Input.Text = ne.EnNewPic;
  						//绑定相关新闻
  			BindAddEnNew();
  			//绑定相关产品
  			BindAddPro();
  			//绑定角色查看
  			BindRoleLook();
  		}
  		private void BindAddEnNew()
  		{
  			int count = 0;
  			DataLayer.Components.QueryParam qp = new DataLayer.Components.QueryParam();
  			// GetEnNewsListShort sets ReturnFields to ID,EnTitle, which are exactly the text and
  			// value fields bound next.
  			System.Collections.Generic.List<DataLayer.Components.EnNewsEntity> nl = this.ns.GetEnNewsListShort(qp, ref count);
  			this.MultiListBox2.FirstListBox.DataSource = nl;
  			this.MultiListBox2.DataTextField = "EnTitle";
  			this.MultiListBox2.DataValueField = "ID";
  			this.MultiListBox2.DataBind();
  			//绑定已经有的值
  			string[] newsIds = ns.GetEnNewsAddNews(this.EnNewId);
  			if(newsIds!=null)
  			{
  				if(newsIds.Length!=0)
  				{
  					for(int i =0;i<newsIds.Length;i++)
  					{
  						// Moving a found item from the first box to the second marks it as already
  						// related, so it shows as chosen and is not offered twice.
  						System.Web.UI.WebControls.ListItem li = this.MultiListBox2.FirstListBox.Items.FindByValue(newsIds[i]);
  						if(li!=null)
  						{
  							this.MultiListBox2.FirstListBox.Items.Remove(li);
  							this.MultiListBox2.SecondListBox.Items.Add(li);
  						}
  					}
  				}
  			}
  		}
  		private void BindAddPro()
  		{
  			int count = 0;
  			DataLayer.Components.QueryParam qp = new DataLayer.Components.QueryParam();
  			// Products are listed by ID, with EnProShortName as the visible text.
  			System.Collections.Generic.List<DataLayer.Components.EnProductsEntity> pl = this.pro.GetEnProductsListShort(qp, ref count);
  			this.MultiListBox1.FirstListBox.DataSource = pl;
  			this.MultiListBox1.DataTextField = "EnProShortName";
  			this.MultiListBox1.DataValueField = "ID";
  			this.MultiListBox1.DataBind();
  			//绑定已经有的值
  			string[] pr = ns.GetEnNewsAddPro(this.EnNewId);
  			if(pr!=null)
  			{
  				if(pr.Length!=0)
  				{
  					for(int i =0;i<pr.Length;i++)
  					{
  						System.Web.UI.WebControls.ListItem li = this.MultiListBox1.FirstListBox.Items.FindByValue(pr[i]);
  						if(li!=null)
  						{
  							this.MultiListBox1.FirstListBox.Items.Remove(li);
  							this.MultiListBox1.SecondListBox.Items.Add(li);
  						}
  					}
  				}
  			}
  		}
  		/// <summary>
  		/// Writes raw checkbox HTML instead of server controls, so the checked values come back
  		/// only as the form field checkbox1 that Button1_Click reads.
  		/// </summary>
  		private void BindRoleLook()
  		{
  			System.Collections.Generic.List<DataLayer.Components.RolesEntity> rlist = new System.Collections.Generic.List<DataLayer.Components.RolesEntity>();
  			DataLayer.Components.RolesEntity anonymous = new DataLayer.Components.RolesEntity();
  			// ID 0 stands for anonymous visitors; it is put first so the default below can check
  			// it by index.
  			anonymous.ID = 0;
  			anonymous.RoleName = "匿名用户";
  			anonymous.Description = "匿名用户";
  			rlist.Add(anonymous);
  			int count = 0;
  			DataLayer.Components.QueryParam qp = new DataLayer.Components.QueryParam();
  			// The real roles follow in the order GetRolesList returns them for a fresh QueryParam.
  			System.Collections.Generic.List<DataLayer.Components.RolesEntity> roles = us.GetRolesList(qp, ref count);
  			foreach(DataLayer.Components.RolesEntity r in roles)
  			{
  				rlist.Add(r);
  			}
  			string rids = this.ns.GetEnNewsEntity(this.EnNewId).EnRoleId;
  			string str = "";
  			if(rlist.Count!=0)
  			{
  				for(int i=0;i<rlist.Count;i++)
  				{
  					// Wrapping the ID in commas makes the match exact: with rids ,1,12, role 2
  					// gives ,2, which is not found, although 2 alone would match inside 12.
  					string rid = ","+rlist[i].ID+",";
  					string ck = "";
  					// A record with no stored roles shows only the anonymous entry at index 0 as
  					// checked.
  					if(string.IsNullOrEmpty(rids))
  					{
  						if(i==0)
  						ck = "checked";
  						else
  						ck = "";
  					}
  					else
  					{
  						if(rids.Contains(rid))
  						{
  							ck = "checked";
  						}
  						else
  						{
  							ck = "";
  						}
  					}
  					// Every box shares the name checkbox1, so the browser posts the checked values
  					// together under that one name.
  					str += string.Format("<input type='checkbox' name='checkbox1' id='checkbox1' value='{0}' {1} />{2}",rlist[i].ID,ck,rlist[i].RoleName);
  				}
  			}
  			LiNewRole.Text = str;
  		}
  		#endregion
  		#region 保存数据
  		/// <summary>
  		/// Builds a new entity from posted values only, so every column is written from the form;
  		/// on edit, only the ID comes from elsewhere.
  		/// </summary>
  		protected void Button1_Click(object sender, System.EventArgs e)
  		{
  			DataLayer.Components.EnNewsEntity ne = new DataLayer.Components.EnNewsEntity();
  			string title = (string)DataLayer.Common.sink(this.Title_Input.UniqueID, DataLayer.MethodType.Form, 200, (int)DataLayer.DataRequired.Required, DataLayer.DataType.String);
  			// Commas in the title are replaced with spaces.
  			ne.EnTitle = title.Replace(","," ");
  			ne.EnPlusher = (string)DataLayer.Common.sink(this.Plusher_Input.UniqueID, DataLayer.MethodType.Form, 100, (int)DataLayer.DataRequired.Required, DataLayer.DataType.String);
  			ne.EnNewSource = (string)DataLayer.Common.sink(this.NewSource_Input.UniqueID, DataLayer.MethodType.Form, 100, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
  			// Numbers and flags are read through sink with a type and the result is cast to int;
  			// each checkbox is read as a Bool-typed value of at most 5 characters.
  			ne.EnCommCount = (int)DataLayer.Common.sink(this.CommCount_Input.UniqueID, DataLayer.MethodType.Form, 10, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Int32);
  			ne.EnIsFirst = (int)DataLayer.Common.sink(this.IsFirst_Input.UniqueID, DataLayer.MethodType.Form, 5, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Bool);
  			ne.EnIsHot = (int)DataLayer.Common.sink(this.IsHot_Input.UniqueID, DataLayer.MethodType.Form, 5, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Bool);
  			ne.EnIsPic = (int)DataLayer.Common.sink(this.IsPic_Input.UniqueID, DataLayer.MethodType.Form, 5, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Bool);
  			ne.EnIsRec = (int)DataLayer.Common.sink(this.IsRec_Input.UniqueID, DataLayer.MethodType.Form, 5, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Bool);
  			ne.EnIsShowFont = (int)DataLayer.Common.sink(this.IsShowFont_Input.UniqueID, DataLayer.MethodType.Form, 5, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Bool);
  			ne.EnIsTop = (int)DataLayer.Common.sink(this.IsTop_Input.UniqueID, DataLayer.MethodType.Form, 5, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Bool);
  			ne.EnSortNum = (int)DataLayer.Common.sink(this.SortNum_Input.UniqueID, DataLayer.MethodType.Form, 10, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.Int32);
  			ne.EnNewTpath = (string)DataLayer.Common.sink(this.NewTpath_Input.UniqueID, DataLayer.MethodType.Form, 200, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
  			ne.EnAddDate = (DateTime)DataLayer.Common.sink(this.AddDate_Input.UniqueID, DataLayer.MethodType.Form, 20, (int)DataLayer.DataRequired.Required, DataLayer.DataType.DateTime);
  			ne.EnNewContent = this.NewContent_Input.Value;
  			ne.EnNewDesp = (string)DataLayer.Common.sink(this.NewDesp_Input.UniqueID, DataLayer.MethodType.Form, 500, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
  			ne.EnNewKey = (string)DataLayer.Common.sink(this.NewKey_Input.UniqueID, DataLayer.MethodType.Form, 500, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
  			ne.EnNewReContent = (string)DataLayer.Common.sink(this.NewReContent_Input.UniqueID, DataLayer.MethodType.Form, 500, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
  			// Checked role boxes posted under checkbox1 arrive comma-joined, for example 0,3, and
  			// are wrapped to ,0,3, so BindRoleLook can match each ID between commas.
  			ne.EnRoleId = string.Format(",{0},", (string)DataLayer.Common.sink("checkbox1", DataLayer.MethodType.Form, 100, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String));
  			// The class ID comes from the hidden field; the class path looked up from it next is
  			// what GetEnNewsListAllByClassId matches by prefix to find news under a class and its
  			// subclasses.
  			ne.EnClassId = (int)DataLayer.Common.sink(this.HFClassId.UniqueID, DataLayer.MethodType.Form, 10, (int)DataLayer.DataRequired.Required, DataLayer.DataType.Int32);
  			ne.EnNewPic = (string)DataLayer.Common.sink(this.PhotoUrl_Input.UniqueID, DataLayer.MethodType.Form, 200, (int)DataLayer.DataRequired.NoRequired, DataLayer.DataType.String);
  			// The class path is copied from the chosen class.
  			ne.EnClassPath = nc.GetEnNewClassEntity(ne.EnClassId).EnClassPath;
  			ne.EnAddNews = SaveAddEnNew();
  			ne.EnAddPros = SaveAddPro();
  			// The Add or Edit permission is checked only here, after the form is read and just
  			// before the write.
  			if(this.CMD=="New")
  			{
  				this.CheckCurrentRole("LJ0004", DataLayer.Components.PopedomType.Add);
  				ne.DataTable_Action_ = DataLayer.DataTable_Action.Insert;
  				ns.RUD_EnNewsEntity(ne);
  				DataLayer.EventMessage.MessageBox((int)MessageType.Information,"操作成功","添加成功!",DataLayer.Components.Icon_Type.Information,DataLayer.Common.GetHomeBaseUrl("EnNews.aspx"));
  			}
  			else if(this.CMD == "Edit")
  			{
  				this.CheckCurrentRole("LJ0004", DataLayer.Components.PopedomType.Edit);
  				ne.DataTable_Action_ = DataLayer.DataTable_Action.Update;
  				// An update targets the NewId from the query string, not any value posted in the
  				// form.
  				ne.ID = this.EnNewId;
  				ns.RUD_EnNewsEntity(ne);
  				DataLayer.EventMessage.MessageBox((int)MessageType.Information,"操作成功","修改成功!",DataLayer.Components.Icon_Type.Information,DataLayer.Common.GetHomeBaseUrl("EnNews.aspx"));
  			}
  			else
  			{
  				 // Any other CMD, List included, saves nothing and shows an error message.
  				 DataLayer.EventMessage.MessageBox((int)MessageType.Error,"CMD值无效","无效操作命令!",DataLayer.Components.Icon_Type.Error,DataLayer.Common.GetHomeBaseUrl("EnNews.aspx"));
  			}
  		}
  		/// <summary>
  		/// Joins the chosen values as ,3,7,: each ID gets a leading comma and one closing comma is
  		/// added, while no choice gives an empty string; GetEnNewsAddNews splits this back.
  		/// </summary>
  		private string SaveAddEnNew()
  		{
  			string s ="";
  			foreach (System.Web.UI.WebControls.ListItem item in MultiListBox2.SecondListBox.Items)
  			{
  				s += string.Format(",{0}",item.Value);
  			}
  			if(!s.Equals(""))
  			{
  				s+=",";
  			}
  			return s;
  		}
  	/// <summary>
  	/// Builds the related-product string in the same ,id,id, shape from MultiListBox1.
  	/// </summary>
  	private string SaveAddPro()
  		{
  			string s ="";
  			foreach (System.Web.UI.WebControls.ListItem item in MultiListBox1.SecondListBox.Items)
  			{
  				s += string.Format(",{0}",item.Value);
  			}
  			if(!s.Equals(""))
  			{
  				s+=",";
  			}
  			return s;
  		}
  	#endregion
  		#region 删除数据
  		/// <summary>
  		/// Checks Delete permission, then deletes by ID alone through RUD; the local nc hides the
  		/// class-service field of the same name inside this method.
  		/// </summary>
  		private void DelData(int id)
  		{
  			this.CheckCurrentRole("LJ0004", DataLayer.Components.PopedomType.Delete);
  			int result = 0;
  			DataLayer.Components.EnNewsEntity nc = new DataLayer.Components.EnNewsEntity();
  			nc.ID = id;
  			nc.DataTable_Action_ = DataLayer.DataTable_Action.Delete;
  			result = ns.RUD_EnNewsEntity(nc);
  			// A success message appears only when RUD reports a positive result; otherwise the
  			// method ends without a message.
  			if(result>0)
  			{
  				DataLayer.EventMessage.MessageBox((int)MessageType.Information,"操作成功","删除成功!",DataLayer.Components.Icon_Type.Information,DataLayer.Common.GetHomeBaseUrl("EnNews.aspx"));
  			}
  		}
  		#endregion
  	}
  }
