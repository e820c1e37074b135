using System.Web.UI.WebControls;

namespace DataLayer.WebControls
{
    /// <summary>A tab of a TabOptionWebControls: Tab_Name heads it, its child controls are its page.</summary>
    public class TabOptionItem : Panel
    {
        public string Tab_Name { get; set; }
    }
}
