using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace CALDARIO
{
    /// <summary>
    /// The check-code picture of the sign-in and registration forms: four random digits, kept in
    /// Session["CheckCode"] for the form to compare, drawn black on white as a PNG.
    /// </summary>
    public class CheckCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string code = DataLayer.Common.RndNum(4);
            Session["CheckCode"] = code;
            using (Bitmap bmp = new Bitmap(60, 20))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericMonospace, 16, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < code.Length; i++)
                    g.DrawString(code[i].ToString(), font, Brushes.Black, 2 + i * 14, 1);
                bmp.Save(ms, ImageFormat.Png);
                Response.Clear();
                Response.ContentType = "image/png";
                Response.Cache.SetCacheability(HttpCacheability.NoCache);
                Response.BinaryWrite(ms.ToArray());
            }
        }
    }
}
