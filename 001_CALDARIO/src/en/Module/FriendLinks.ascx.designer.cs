namespace CALDARIO.en.Module
{
    public partial class FriendLinks
    {
        protected global::System.Web.UI.WebControls.Repeater rpFriendLinks;
    }
}
