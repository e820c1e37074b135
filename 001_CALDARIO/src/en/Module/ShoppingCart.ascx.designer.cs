namespace CALDARIO.en.Module
{
    public partial class ShoppingCart
    {
        protected global::System.Web.UI.WebControls.Repeater rpcartlist;
        protected global::System.Web.UI.WebControls.Button updatecount;
        protected global::System.Web.UI.WebControls.Button clearcount;
        protected global::System.Web.UI.WebControls.Button orderbt;
    }
}
