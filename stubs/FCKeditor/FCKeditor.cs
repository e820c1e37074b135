// Stand-in for the FCKeditor ASP.NET control (FredCK.FCKeditorV2.FCKeditor), an outside rich-text
// editor that is not part of this code: a plain text area whose Value round-trips on postback.
using System.Web.UI.HtmlControls;

namespace FredCK.FCKeditorV2
{
    /// <summary>A plain text area standing in for the rich-text editor.</summary>
    public class FCKeditor : HtmlTextArea
    {
    }
}
