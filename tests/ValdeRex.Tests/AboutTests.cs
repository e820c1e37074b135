/*
 * Checks that the about form shows the text of copy.txt, or nothing when the file is missing, and
 * that both its button and Close only hide the form without disposing it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ValdeRex.Tests
{
    public class AboutTests
    {
        [Fact]
        public void ShowsCopyTxtAndHidesInsteadOfClosing()
        {
            // The form reads copy.txt from the application base folder: the test assembly's.
            string copy = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "copy.txt");
            // With the file removed, the text box starts empty.
            File.Delete(copy);
            using (about form = new about())
            {
                Assert.Equal("", form.Controls["mxTextBox1"].Text);
            }

            File.WriteAllText(copy, "Copyright line one\r\nline two");
            try
            {
                using (about form = new about())
                {
                    Assert.Equal("Copyright line one\r\nline two", form.Controls["mxTextBox1"].Text);

                    form.Show();
                    ((Button)form.Controls["mxButton1"]).PerformClick();
                    // The button hides the form and keeps it usable.
                    Assert.False(form.Visible);
                    Assert.False(form.IsDisposed);

                    form.Show();
                    // Closing the form also only hides it, so it can be shown again.
                    form.Close();
                    Assert.False(form.Visible);
                    Assert.False(form.IsDisposed);
                }
            }
            finally
            {
                File.Delete(copy);
            }
        }
    }
}
