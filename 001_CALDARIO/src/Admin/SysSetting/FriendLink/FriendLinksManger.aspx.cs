/*
 * Edits one friend-link record in the admin area, picked by the FlId request value, with the CMD
 * request value choosing the mode. On first load OnStart reads the record and fills the form, then
 * adds header buttons for List or Edit or runs a delete for Delete. The Save button posts back to
 * Button1_Click, which reloads the record, overwrites it from the posted form, and inserts or
 * updates it. Each request starts with a Browse permission check on LJ0033, and each write first
 * checks its own Add, Edit or Delete right.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;
using DataLayer.Content;
using DataLayer.Components;


namespace CALDARIO.Admin.SysSetting.FriendLink
{
    public partial class FriendLinksManger : DataLayer.AdminBasePage
    {
        /// <summary>
        /// Data access object for friend links. It is created anew in Page_Load on every request,
        /// postbacks included, because Button1_Click runs after Page_Load and needs it.
        /// </summary>
        private FriendLinks flk;

        /// <summary>
        /// 参数ID
        /// </summary>
        int FlId = (int)Common.sink("FlId", MethodType.Request, 10, (int)DataRequired.NoRequired, DataType.Int32);
        /// <summary>
        /// 操作命令 List 列表 New 新建 Edit 修改
        /// </summary>
        string CMD = (string)Common.sink("CMD", MethodType.Request, 10, (int)DataRequired.Required, DataType.String);
        protected void Page_Load(object sender, EventArgs e)
        {
            // Checked on every request, postbacks included, before the form is filled or any
            // handler runs.
            CheckCurrentRole("LJ0033", PopedomType.Browse);
            flk = new FriendLinks();
            // Only the first load fills the form. On a postback the posted values must survive so
            // that Button1_Click reads what the user typed.
            if (!Page.IsPostBack)
            {
                OnStart();
            }
        }


        /// <summary>
        /// 等件开始
        /// </summary>
        private void OnStart()
        {
           // The record is read for every CMD, New and Delete included, before the switch.
           FriendLinksEntity flEntity = flk.GetFrindLinksEntity(FlId);
                
            OnStartData(flEntity);
            // Any CMD other than the four listed adds no buttons and does nothing more here.
            switch (CMD)
            {
                case "List":
                    // List mode hides the PostButton table, so the form is shown without its
                    // submit row.
                    PostButton.Visible = false;
                    AddEditButton();
                    break;
                case "New":

                    break;
                case "Edit":
                    AddDeleteButton() ;
                    break;
                case "Delete":
                    // Deletes only on a POST with CMD=Delete and the delete token. The delete button
                    // sends that request through the client-side DelData function.
                    if (DeletePosted()) DelData(FlId);
                    break;
            }

        }
        /// <summary>
        /// 读修改按钮
        /// </summary>
        private void AddEditButton()
        {
            DataLayer.WebControls.HeadMenuButtonItem EditButton = new DataLayer.WebControls.HeadMenuButtonItem();
            EditButton.ButtonPopedom = PopedomType.Edit;
            EditButton.ButtonName = "网站";
            // For FlId 5 this gives "?CMD=Edit&FlId=5", which reopens the same page in Edit mode.
            EditButton.ButtonUrl = string.Format("?CMD=Edit&FlId={0}", FlId);
            HeadMenuWebControls1.ButtonList.Add(EditButton);


        }

        /// <summary>
        /// 读删除按钮
        /// </summary>
        private void AddDeleteButton()
        {
            DataLayer.WebControls.HeadMenuButtonItem DeleteButton = new DataLayer.WebControls.HeadMenuButtonItem();
            DeleteButton.ButtonPopedom = PopedomType.Delete;
            DeleteButton.ButtonName = "网站";
            // The JavaScript type makes the button call the client-side DelData function instead
            // of following a link. For FlId 5 the call is DelData('?CMD=Delete&FlId=5').
            DeleteButton.ButtonUrlType = UrlType.JavaScript;
            DeleteButton.ButtonUrl = string.Format("DelData('?CMD=Delete&FlId={0}')", FlId);
            HeadMenuWebControls1.ButtonList.Add(DeleteButton);

            DataLayer.WebControls.HeadMenuButtonItem BackButton = new DataLayer.WebControls.HeadMenuButtonItem();
            BackButton.ButtonPopedom = PopedomType.Browse;
            BackButton.ButtonIcon = "back.gif";
            BackButton.ButtonName = "返回";
            // Back returns to List mode for the same record.
            BackButton.ButtonUrl = string.Format("?CMD=List&FlId={0}", FlId);
            HeadMenuWebControls1.ButtonList.Add(BackButton);


        }


        /// <summary>
        /// 把链接信息读出来
        /// </summary>
        /// <param name="fle">FriendLinksEntity信息实体</param>
        private void OnStartData(FriendLinksEntity fle)
        {
            
            // Copies the stored values into the text boxes. This runs only on first load, so
            // posted edits are not overwritten.
            Title_Input.Text = fle.Title;

            Pic_Input.Text = fle.Pic;
            Url_Input.Text = fle.Url;


            // A Chinese-front Flanguage (Language.Font) checks the box. Any other stored value leaves it unchecked.
            rdlanguage.Checked = fle.Flanguage == (int)Language.Font;

        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            // The record is read again from FlId, because page fields are not kept between
            // requests. The posted values then overwrite its fields.
            FriendLinksEntity flEntity = flk.GetFrindLinksEntity(FlId);
            // Form values are read by each control's UniqueID, the key ASP.NET posts them under,
            // with 200 passed to Common.sink as the length argument.
            flEntity.Title = (string)Common.sink(Title_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            // Pic may be empty (read with DataRequired.NoRequired); Title and Url are Required.
            flEntity.Pic = (string)Common.sink(Pic_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            flEntity.Url = (string)Common.sink(Url_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
            // Writes back the same Font/En values that OnStartData reads.
            flEntity.Flanguage = rdlanguage.Checked ? (int)Language.Font : (int)Language.En;
            // The write permission is checked only once the CMD is known: New needs Add and Edit
            // needs Edit on LJ0033.
            switch (CMD)
            {
                case "New":
                    CheckCurrentRole("LJ0033", PopedomType.Add);
                    flEntity.DataTable_Action_ = DataTable_Action.Insert;
                    flk.RUD_FriendLinksEntity(flEntity);
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Success, Common.GetHomeBaseUrl("FriendLinksList.aspx"));
                    break;
                case "Edit":
                    CheckCurrentRole("LJ0033", PopedomType.Edit);
                    flEntity.DataTable_Action_ = DataTable_Action.Update;
                    // Edit sets the ID from FlId, so the update targets the record named in the
                    // query string.
                    flEntity.ID = FlId;
                    flk.RUD_FriendLinksEntity(flEntity);
                    EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("FriendLinksList.aspx"));
                    break;
                default:
                    // Any other CMD, List or Delete included, writes nothing and shows an error
                    // message.
                    EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("FriendLinksList.aspx"));
                    break;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        private void DelData(int id)
        {
            // The Delete right is checked here, just before the write, not in OnStart.
            CheckCurrentRole("LJ0033", PopedomType.Delete);
            int ReturnVal = 0;
            // Only ID and the action are set on a fresh entity; no other field is loaded for a
            // delete.
            FriendLinksEntity flEntity = new FriendLinksEntity();
            flEntity.ID = FlId;
            flEntity.DataTable_Action_ = DataTable_Action.Delete;
            ReturnVal = flk.RUD_FriendLinksEntity(flEntity);
            // Success is shown only when the call returns a number above zero; a result of 0 shows
            // no message at all.
            if (ReturnVal > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Success, Common.GetHomeBaseUrl("FriendLinksList.aspx"));
            }

        }



    }
}
