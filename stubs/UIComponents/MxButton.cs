// Stand-in for the MxButton control of the outside UIComponents assembly, which no registry
// serves. It is a plain Button: the about dialog only sets Button members on it.
using System.Windows.Forms;

namespace Microsoft.VisualStudio.WebServer.UIComponents
{
    public class MxButton : Button
    {
    }
}
