namespace CALDARIO.Admin.zh.Products
{
    public partial class AdminProManager
    {
        protected global::DataLayer.WebControls.HeadMenuWebControls HeadMenuWebControls1;
        protected global::DataLayer.WebControls.TabOptionWebControls TabOptionWebControls1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem1;
        protected global::System.Web.UI.WebControls.HiddenField HFProClassId;
        protected global::System.Web.UI.WebControls.TextBox ProClassId_Input;
        protected global::System.Web.UI.WebControls.TextBox ProLongName_Input;
        protected global::System.Web.UI.WebControls.TextBox ProShortName_Input;
        protected global::System.Web.UI.WebControls.TextBox ProNum_Input;
        protected global::System.Web.UI.WebControls.TextBox ProGuChun_Input;
        protected global::System.Web.UI.WebControls.CheckBox ProIsUp_Input;
        protected global::System.Web.UI.WebControls.CheckBox ProIsRec_Input;
        protected global::System.Web.UI.WebControls.CheckBox ProIsHot_Input;
        protected global::System.Web.UI.WebControls.CheckBox ProIsSpec_Input;
        protected global::System.Web.UI.WebControls.CheckBox ProIsNew_Input;
        protected global::System.Web.UI.WebControls.TextBox ProLookCount_Input;
        protected global::System.Web.UI.WebControls.TextBox ProSortOrder_Input;
        protected global::System.Web.UI.WebControls.TextBox ProJF_Input;
        protected global::System.Web.UI.WebControls.Literal LiProRole;
        protected global::System.Web.UI.WebControls.TextBox ProTemPath_Input;
        protected global::System.Web.UI.WebControls.TextBox Num;
        protected global::System.Web.UI.WebControls.Literal aspLit;
        protected global::System.Web.UI.WebControls.TextBox ProAddDate_Input;
        protected global::FredCK.FCKeditorV2.FCKeditor ProContent_Input;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem6;
        protected global::System.Web.UI.WebControls.TextBox ProPrice_Input;
        protected global::System.Web.UI.WebControls.TextBox ProPPice_Input;
        protected global::System.Web.UI.WebControls.Literal LiUR;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem2;
        protected global::System.Web.UI.WebControls.TextBox ProBigPic_Value;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton Buttonb;
        protected global::System.Web.UI.WebControls.TextBox ProSmallPic_Value;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem3;
        protected global::DataLayer.WebControls.MultiListBox MultiListBox2;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem4;
        protected global::DataLayer.WebControls.MultiListBox MultiListBox1;
        protected global::DataLayer.WebControls.TabOptionItem TabOptionItem5;
        protected global::System.Web.UI.WebControls.TextBox ProKey_Input;
        protected global::System.Web.UI.WebControls.TextBox ProDescp_Input;
        protected global::System.Web.UI.HtmlControls.HtmlTable PostButton;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
