/*
 * Handles one English download record, chosen by the CMD query value. List shows the record
 * read-only with an edit button. New and Edit show the form, and Edit also adds delete and back
 * buttons. Delete removes the record once DeletePosted returns true. DownId and CMD are read from
 * the query string in field initializers, so they are set before Page_Load and keep the same
 * values for the click handler on postback. On first load OnStart loads the entity by DownId and
 * OnStartData fills every control from it. On submit Button1_Click reloads that entity, overwrites
 * it from the posted form, and saves it as an insert or an update depending on CMD, checking the
 * matching right under code LJ0009.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Content;
using DataLayer.Components;
using DataLayer;
using DataLayer.WebControls;

namespace CALDARIO.Admin.en.Down
{
public class EnAmminDownManger : AdminBasePage
{
    /// <summary>
    /// Optional. It is the lookup key for GetEnDownsEntity, the ID for updates and deletes, and
    /// part of the header button URLs.
    /// </summary>
    int DownId = (int)DataLayer.Common.sink("DownId", MethodType.QueryString, 10, (int)DataRequired.NoRequired, DataType.Int32);//下载记录ID
    /// <summary>
    /// Marked required; its value picks the branch both in OnStart and in Button1_Click.
    /// </summary>
    string CMD = (string)DataLayer.Common.sink("CMD", MethodType.QueryString, 10, (int)DataRequired.Required, DataType.String); //操作命令   

    protected HeadMenuWebControls HeadMenuWebControls1;
    protected TabOptionWebControls TabOptionWebControls1;
    protected TabOptionItem TabOptionItem1;
    /// <summary>
    /// Holds the selected category ID as text. It is filled from the entity on load and read back
    /// with sink on submit, while DClassID_Input only shows the category title.
    /// </summary>
    protected HiddenField HFClassID;
    protected TextBox DClassID_Input;
    protected TextBox DName_Input;
    protected TextBox Softclass_Input;
    protected TextBox Language_Input;
    protected TextBox DSystem_Input;
    protected TextBox Hits_Input;
    protected TextBox DTemplate_Input;
    protected TextBox AddDate_Input;
    protected FredCK.FCKeditorV2.FCKeditor DContent_Input;
    protected TabOptionItem TabOptionItem2;
    protected TextBox PhotoUrl_Input;
    protected HtmlInputButton Buttonb;
    protected TextBox DownloadUrl_Input;
    protected TextBox FileSize_Input;
    protected TabOptionItem TabOptionItem3;
    protected TextBox DKey_Input;
    protected TextBox DDescp_Input;
    protected HtmlTable PostButton;
    protected Button Button1;

    EnDownClass dc;
    EnDowns ds;
    protected void Page_Load(object sender, EventArgs e)
    {
        //权限判断栏,如果没有权限将返回或抛出异常
        CheckCurrentRole("LJ0009", PopedomType.Browse);


        ds = new EnDowns();
        dc = new EnDownClass();


        // Only the first request binds the form and builds the buttons; postbacks keep the user's
        // input for Button1_Click.
        if (!IsPostBack)
        {
            OnStart();

        }

    }



    /// <summary>
    /// 页面初始化时运行
    /// </summary>
    private void OnStart()
    {
        //绑定插入记录中的数据
        EnDownsEntity entity = ds.GetEnDownsEntity(DownId);// 获值

        // The entity is loaded before the CMD switch, so every command, New included, fills the
        // form from whatever GetEnDownsEntity returns for DownId.
        OnStartData(entity);

        switch (CMD)
        {
            case "List":

                // Hiding the submit row leaves List read-only; the only way on is the edit button
                // added next.
                PostButton.Visible = false;
                AddEditButton();
                break;

            case "New":


                break;

            case "Edit":
                AddDeleteButton();



                break;
            case "Delete":

                // The record is deleted only when DeletePosted returns true; otherwise the page
                // just shows the loaded record.
                if (DeletePosted()) DelData(DownId);
                break;


        }
    }


    private void AddEditButton()
    {
        HeadMenuButtonItem itembutton = new HeadMenuButtonItem();
        itembutton.ButtonPopedom = PopedomType.Edit;
        itembutton.ButtonName = "下载";
        // Points back to this page with CMD=Edit and the same DownId, so the next request shows
        // the form with delete and back buttons.
        itembutton.ButtonUrl = string.Format("?CMD=Edit&DownId={0}", DownId);

        HeadMenuWebControls1.ButtonList.Add(itembutton);


    }

    private void AddDeleteButton()
    {
        HeadMenuButtonItem itembutton = new HeadMenuButtonItem();
        itembutton.ButtonPopedom = PopedomType.Delete;
        itembutton.ButtonName = "下载";
        // Rendered as a JavaScript call instead of a link, so the button runs the client-side
        // DelData function with the Delete URL.
        itembutton.ButtonUrlType = UrlType.JavaScript;
        itembutton.ButtonUrl = string.Format("DelData('?CMD=Delete&DownId={0}')", DownId);

        HeadMenuWebControls1.ButtonList.Add(itembutton);


        HeadMenuButtonItem itembutton2 = new HeadMenuButtonItem();
        itembutton2.ButtonPopedom = DataLayer.Components.PopedomType.Browse;
        itembutton2.ButtonIcon = "back.gif";
        itembutton2.ButtonName = "返回";
        // Returns to the list page EnDown.aspx.
        itembutton2.ButtonUrl = string.Format("EnDown.aspx?CMD=List&DownId={0}",DownId);

        HeadMenuWebControls1.ButtonList.Add(itembutton2);

    }


    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="de"></param>
    private void OnStartData(DataLayer.Components.EnDownsEntity de)
    {

        DName_Input.Text = de.EnDName;
        DSystem_Input.Text = de.EnDSystem;
        DTemplate_Input.Text = de.EnDTemplate;

        DownloadUrl_Input.Text = de.EnDownloadUrl;
        DKey_Input.Text = de.EnDKey;
        DDescp_Input.Text = de.EnDDescp;

        AddDate_Input.Text = DataLayer.Common.formatDate(de.EnAddDate);


        // The hidden field keeps the numeric ID that is posted back, while the textbox below shows
        // the category title looked up through dc.
        HFClassID.Value = de.EnDClassID.ToString();

        // Convert.ToInt16 throws OverflowException for values above 32767, so category IDs must
        // stay in the short range for this lookup and for the path lookup on submit.
        DClassID_Input.Text = dc.GetEnDownClassTitle(Convert.ToInt16(de.EnDClassID));

        Softclass_Input.Text = de.EnSoftclass;
        Hits_Input.Text = de.EnHits.ToString();
        Language_Input.Text = de.EnLanguage;
        FileSize_Input.Text = de.EnFileSize;
        DContent_Input.Value = de.EnDContent;


        PhotoUrl_Input.Text = de.EnPhotoUrl;

    }


    /// <summary>
    /// 插入操作
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Button1_Click(object sender, EventArgs e)
    {

        //实体实例化
        EnDownsEntity entity = ds.GetEnDownsEntity(DownId);


        //设置实体
        entity.EnDClassID = (int)DataLayer.Common.sink(this.HFClassID.UniqueID, MethodType.Form, 10, (int)DataRequired.Required, DataType.Int32);
        // Because the stored entity is reloaded first, any field not set below keeps its saved
        // value. The editor content comes from its Value rather than through sink.
        entity.EnDContent = DContent_Input.Value;
        entity.EnDKey = (string)DataLayer.Common.sink(this.DKey_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
        entity.EnDDescp = (string)DataLayer.Common.sink(this.DDescp_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.NoRequired, DataType.String);
        // The category, name, download URL and photo URL are read with DataRequired.Required; the
        // other fields are optional.
        entity.EnDName = (string)DataLayer.Common.sink(this.DName_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.Required, DataType.String);
        entity.EnFileSize = (string)DataLayer.Common.sink(this.FileSize_Input.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.String);
        entity.EnDownloadUrl = (string)DataLayer.Common.sink(this.DownloadUrl_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);


        entity.EnDSystem = (string)DataLayer.Common.sink(this.DSystem_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
        entity.EnDTemplate = (string)DataLayer.Common.sink(this.DTemplate_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
        entity.EnHits = (int)DataLayer.Common.sink(this.Hits_Input.UniqueID, MethodType.Form, 10, (int)DataRequired.NoRequired, DataType.Int32);
        entity.EnLanguage = (string)DataLayer.Common.sink(this.Language_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.String);
        entity.EnPhotoUrl = (string)DataLayer.Common.sink(this.PhotoUrl_Input.UniqueID, MethodType.Form, 500, (int)DataRequired.Required, DataType.String);
        entity.EnSoftclass = (string)DataLayer.Common.sink(this.Softclass_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
        entity.EnAddDate = (DateTime)DataLayer.Common.sink(this.AddDate_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.DateTime);

       
        // The class path is copied from the chosen category, so the download is stored under that
        // category's path. This must come after EnDClassID is read above.
        entity.EnDClassPath = dc.GetEnDownClassEntity(Convert.ToInt16(entity.EnDClassID)).EnClassPath;

        // Rights are checked inside each branch, so New needs Add and Edit needs Edit. Any other
        // CMD gets an error message and nothing is saved.
        if (CMD == "New")
        {
             CheckCurrentRole("LJ0009", PopedomType.Add);

            entity.DataTable_Action_ = DataTable_Action.Insert;
            

            //加载实体


            ds.RUD_EnDownsEntity(entity);

            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "添加成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EnDown.aspx"));
        }
        else if (CMD == "Edit")
        {
            CheckCurrentRole("LJ0009", PopedomType.Edit);



            entity.DataTable_Action_ = DataTable_Action.Update;
            // ID is set from DownId so the update targets the record named in the query string.
            entity.ID = DownId;

            //加载实体


            ds.RUD_EnDownsEntity(entity);
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "修改成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EnDown.aspx"));
        }
        else
            EventMessage.MessageBox((int)MessageType.Error, "CMD值无效", "无效操作命令!", Icon_Type.Error, Common.GetHomeBaseUrl("EnDown.aspx"));



    }



    /// <summary>
    /// 根据ID删除记录
    /// </summary>
    /// <param name="id"></param>
    private void DelData(int id)
    {
         // Delete rights are checked here because this method is the page's only delete path.
         CheckCurrentRole("LJ0009", PopedomType.Delete);
         int count = 0;

         //实体实例化
         EnDownsEntity entity = new EnDownsEntity();
         // Only the ID and the Delete action are set on the fresh entity before it goes to
         // RUD_EnDownsEntity.
         entity.ID = DownId;
         entity.DataTable_Action_ = DataTable_Action.Delete;

         //加载实体

         count = ds.RUD_EnDownsEntity(entity);


        // A count of zero or less shows no message.
        if (count > 0)
        {
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "删除成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EnDown.aspx"));
        }



    }
}
}
