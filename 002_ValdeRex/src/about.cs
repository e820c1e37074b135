/*
 * Fills a read-only text area from copy.txt in the application's base directory, when that file
 * exists, and opens the site from the link. The close button and every close request only hide the
 * window, so one instance can be shown again.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;

namespace ValdeRex
{
    /// <summary>
    /// 显示关于窗口
    /// </summary>
    public partial class about : Form
    {
        /// <summary>
        /// 显示关于窗口
        /// </summary>
        public about()
        {
            InitializeComponent();

            // When copy.txt is absent, no text is set and the box stays empty.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "copy.txt")))
            {
                using (StreamReader sr = File.OpenText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "copy.txt")))
                {
                    mxTextBox1.Text = sr.ReadToEnd();
                }
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.samplecms.example");
        }

        private void mxButton1_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void mxButton1_Click_1(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void about_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This cancels every close request, whatever its reason, so the form is hidden instead
            // of disposed.
            e.Cancel = true;
            this.Visible = false;
        }
    }
}
