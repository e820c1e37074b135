namespace CALDARIO.Admin.en.Products
{
    public partial class EnAdminProManager
    {
        protected DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected System.Web.UI.WebControls.HiddenField HFProClassId;
        protected System.Web.UI.WebControls.TextBox ProClassId_Input;
        protected System.Web.UI.WebControls.TextBox ProLongName_Input;
        protected System.Web.UI.WebControls.TextBox ProShortName_Input;
        protected System.Web.UI.WebControls.TextBox ProNum_Input;
        protected System.Web.UI.WebControls.TextBox ProGuChun_Input;
        protected System.Web.UI.WebControls.CheckBox ProIsUp_Input;
        protected System.Web.UI.WebControls.CheckBox ProIsRec_Input;
        protected System.Web.UI.WebControls.CheckBox ProIsHot_Input;
        protected System.Web.UI.WebControls.CheckBox ProIsSpec_Input;
        protected System.Web.UI.WebControls.CheckBox ProIsNew_Input;
        protected System.Web.UI.WebControls.TextBox ProLookCount_Input;
        protected System.Web.UI.WebControls.TextBox ProSortOrder_Input;
        protected System.Web.UI.WebControls.TextBox ProJF_Input;
        protected System.Web.UI.WebControls.Literal LiProRole;
        protected System.Web.UI.WebControls.TextBox ProTemPath_Input;
        protected System.Web.UI.WebControls.TextBox Num;
        protected System.Web.UI.WebControls.Literal aspLit;
        protected System.Web.UI.WebControls.TextBox ProAddDate_Input;
        protected FredCK.FCKeditorV2.FCKeditor ProContent_Input;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem6;
        protected System.Web.UI.WebControls.TextBox ProPrice_Input;
        protected System.Web.UI.WebControls.TextBox ProPPice_Input;
        protected System.Web.UI.WebControls.Literal LiUR;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem2;
        protected System.Web.UI.WebControls.TextBox ProBigPic_Value;
        protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
        protected System.Web.UI.WebControls.TextBox ProSmallPic_Value;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem3;
        protected DataLayer.WebControls.MultiListBox MultiListBox2;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem4;
        protected DataLayer.WebControls.MultiListBox MultiListBox1;
        protected DataLayer.WebControls.TabOptionItem TabOptionItem5;
        protected System.Web.UI.WebControls.TextBox ProKey_Input;
        protected System.Web.UI.WebControls.TextBox ProDescp_Input;
        protected System.Web.UI.HtmlControls.HtmlTable PostButton;
        protected System.Web.UI.WebControls.Button Button2;
    }
}
