using System;
using System.Windows.Forms;

namespace ValdeRex.Example
{
    // Shows the about dialog; it reads copy.txt from the folder of this program.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            using (about form = new about())
            {
                form.ShowDialog();
            }
        }
    }
}
