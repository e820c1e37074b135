/*
 * Edits the single announcement record. The first load copies it into the title, date, content and
 * editor fields, and Button1_Click writes the posted values back through RUD_AfficheEntity. The
 * LJ0029 permission is checked as Browse on every load and as Edit before writing.
 */
using System;
using DataLayer;
using DataLayer.Content;
using DataLayer.WebControls;
using DataLayer.Components;

namespace CALDARIO.Admin.zh.Affiche
{
    public partial class AfficheManger : AdminBasePage
    {


        protected void Page_Load(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0029", DataLayer.Components.PopedomType.Browse);
            affc = new DataLayer.Content.Affiche();
            if (!IsPostBack)
            {
                BindData();
            }
        }
        private DataLayer.Content.Affiche affc;
        private void BindData()
        {
            // GetAfficheEntity takes no key, so the form shows the one stored announcement.
            AfficheEntity ae = affc.GetAfficheEntity();
            Title_Input.Text = ae.Title;
            AddDate_Input.Text = Common.formatDate(ae.AddDate);
            AContent_Input.Text = ae.AContent;
            AboutUs_Input.Value = ae.AboutUs;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            CheckCurrentRole("LJ0029", PopedomType.Edit);
            int ret = 0;
            // A fresh entity is filled from the form instead of the stored one being loaded, so
            // every field comes from what was posted.
            AfficheEntity ae = new AfficheEntity();
            ae.Title = (string)Common.sink(Title_Input.UniqueID, MethodType.Form, 200, (int)DataRequired.NoRequired, DataType.String);
            // The posted date is cast straight to DateTime, so sink must return a DateTime for
            // DataType.DateTime.
            ae.AddDate = (DateTime)Common.sink(AddDate_Input.UniqueID, MethodType.Form, 20, (int)DataRequired.NoRequired, DataType.DateTime);
            ae.AContent = (string)Common.sink(AContent_Input.UniqueID, MethodType.Form, 0, (int)DataRequired.NoRequired, DataType.String);
            // The editor content is taken from its Value directly, without Common.sink.
            ae.AboutUs = AboutUs_Input.Value;
            ret = affc.RUD_AfficheEntity(ae);
            // A result above 0 counts as saved; 0 or less shows the failure box.
            if (ret > 0)
            {
                EventMessage.MessageBox((int)MessageType.Success, "操作成功", "保存成功!", Icon_Type.Success, Common.GetHomeBaseUrl("AfficheManger.aspx"));
            }
            else
            {
                EventMessage.MessageBox((int)MessageType.Error, "操作失败", "保存失败!", Icon_Type.Error, Common.GetHomeBaseUrl("afficheManger.aspx"));
            }
        }
    }
}
