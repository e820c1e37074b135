// Stand-in for the MxTextBox control of the outside UIComponents assembly, which no registry
// serves. It is a plain TextBox: the about dialog only sets TextBox members on it.
using System.Windows.Forms;

namespace Microsoft.VisualStudio.WebServer.UIComponents
{
    public class MxTextBox : TextBox
    {
    }
}
