/*
 * Adds the admin stylesheet and the checkbox, date and pop-up script references to the head of any
 * page that uses this master, on every request including postbacks. Each path is resolved from the
 * application root, so pages in any subfolder get working links.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataLayer;



namespace CALDARIO.Admin.MasterPage
{
    public partial class Default : System.Web.UI.MasterPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
          

            HtmlLink hl = new HtmlLink();
            // ResolveUrl turns the "~/" path into one rooted at the application, e.g.
            // "/app/Admin/Style/Css.css" when the site runs under "/app". Page.Header exists only
            // when the page's head element runs at the server.
            hl.Href = this.Page.ResolveUrl("~/Admin/Style/Css.css");
            hl.Attributes.Add("rel", "stylesheet");
            hl.Attributes.Add("type", "text/css");
            this.Page.Header.Controls.Add(hl);

            //CheckBox js
            HtmlGenericControl CheckBoxJs = new HtmlGenericControl("script");
            CheckBoxJs.Attributes.Add("type", "text/javascript");
            CheckBoxJs.Attributes.Add("src", this.Page.ResolveUrl("~/Admin/js/checkform.js"));
            CheckBoxJs.Attributes.Add("charset", "utf-8");
            this.Page.Header.Controls.Add(CheckBoxJs);

            //Date js
            HtmlGenericControl DateJs = new HtmlGenericControl("script");
            DateJs.Attributes.Add("src", this.Page.ResolveUrl("~/Admin/js/date.js"));
            DateJs.Attributes.Add("type", "text/javascript");
            DateJs.Attributes.Add("charset", "utf-8");
            this.Page.Header.Controls.Add(DateJs);
            // This is set after the control is added. A hidden control stays in the header
            // collection but emits no markup, so date.js is not loaded.
            DateJs.Visible = false;

            //Pop-up js (the upload buttons' framed pop-up)
            HtmlGenericControl PopJs = new HtmlGenericControl("script");
            PopJs.Attributes.Add("src", this.Page.ResolveUrl("~/Admin/js/popup.js"));
            PopJs.Attributes.Add("type", "text/javascript");
            PopJs.Attributes.Add("charset", "utf-8");
            this.Page.Header.Controls.Add(PopJs);

        }
    }
}
