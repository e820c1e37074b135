/*
 * Edits the single English notice record. On first load BindData reads the one stored
 * EnAfficheEntity and fills the title, date, content and rich-text about-us fields. On submit
 * Button1_Click builds a new entity from the posted form values and the editor value and hands it
 * to RUD_EnAfficheEntity. Page_Load checks browse rights under code LJ0030 and creates affc on
 * every request, before either method uses it. Saving checks edit rights under the same code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer.Components;
using DataLayer.Content;
using DataLayer;
using DataLayer.WebControls;

namespace CALDARIO.Admin.en.Affiche
{
public class EnAfficheManger : AdminBasePage
{

    protected HeadMenuWebControls HeadMenuWebControls1;
    protected TabOptionWebControls TabOptionWebControls1;
    protected TabOptionItem TabOptionItem1;
    protected TextBox Title_Input;
    protected TextBox AddDate_Input;
    protected TextBox AContent_Input;
    protected FredCK.FCKeditorV2.FCKeditor AboutUs_Input;
    protected HtmlTable PostButton;
    protected Button Button2;

    /// <summary>
    /// Created anew in Page_Load on every request, so the first-load binding and the postback save
    /// each use their own instance.
    /// </summary>
    EnAffiche affc;
    protected void Page_Load(object sender, EventArgs e)
    {
        //权限判断栏,如果没有权限将返回或抛出异常
        CheckCurrentRole("LJ0030", PopedomType.Browse);


        affc = new EnAffiche();


        // Fields are filled only on the first request; on postback the values the user typed stay
        // in the controls for the click handler to read.
        if (!IsPostBack)
        {


            BindData();


        }
    }


    private void BindData()
    {

        EnAfficheEntity entity=affc.GetEnAfficheEntity();


        Title_Input.Text = entity.EnTitle;
        AddDate_Input.Text = DataLayer.Common.formatDate(entity.AddDate);
        AContent_Input.Text = entity.EnContent;


        AboutUs_Input.Value = entity.EnAboutUs;



    }


    /// <summary>
    /// 插入操作
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Button1_Click(object sender, EventArgs e)
    {
        //权限判断栏,如果没有权限将返回或抛出异常
        CheckCurrentRole("LJ0030", PopedomType.Edit);


        int count = 0;

        //实体实例化
        EnAfficheEntity entity = new EnAfficheEntity();


        entity.EnTitle = (string)DataLayer.Common.sink(this.Title_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
        // sink reads the posted value under the control's UniqueID, which is the form field name
        // ASP.NET renders for the TextBox; the cast assumes sink returns a DateTime when asked for
        // DataType.DateTime.
        entity.AddDate = (DateTime)DataLayer.Common.sink(this.AddDate_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.DateTime);
        entity.EnContent = (string)DataLayer.Common.sink(this.AContent_Input.UniqueID, MethodType.Form, 0, (int)DataRequired.NoRequired, DataType.String);

        // The editor's Value is taken straight from the FCKeditor control instead of through sink.
        entity.EnAboutUs = AboutUs_Input.Value;


        // The entity here is freshly built and no ID or DataTable_Action_ is set on it; any
        // returned count above zero shows the success message, otherwise the error message.
        count = affc.RUD_EnAfficheEntity(entity);


        if (count > 0)
        {
            EventMessage.MessageBox((int)MessageType.Success, "操作成功", "保存成功!", Icon_Type.Success, Common.GetHomeBaseUrl("EnAfficheManger.aspx"));
        }
        else
            EventMessage.MessageBox((int)MessageType.Error, "操作失败", "保存失败!", Icon_Type.Error, Common.GetHomeBaseUrl("EnafficheManger.aspx"));


    }

}
}
