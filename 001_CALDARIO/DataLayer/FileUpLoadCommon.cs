using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace DataLayer
{
    /// <summary>
    /// Saves an uploaded picture in a site folder as a JPEG under a new name (newFileName),
    /// with addText written on it when set, and a thumbnail of it (fileName_s).
    /// </summary>
    public class FileUpLoadCommon
    {
        private readonly string dir;
        private readonly bool keepName;

        public string addText;
        public string newFileName;
        public string fileName_s;

        /// <summary>dir is a virtual folder ("~/..."); keepName keeps the uploaded file's own name.</summary>
        public FileUpLoadCommon(string dir, bool keepName)
        {
            this.dir = dir;
            this.keepName = keepName;
        }

        /// <summary>Saves the picture and its width x height thumbnail.</summary>
        public void SaveImage(HttpPostedFile file, int width, int height)
        {
            string path = HttpContext.Current.Server.MapPath(dir);
            Directory.CreateDirectory(path);
            newFileName = keepName ? Path.GetFileNameWithoutExtension(file.FileName) + ".jpg" : Common.sRndNum(4) + ".jpg";
            fileName_s = "s_" + newFileName;
            using (Image src = Image.FromStream(file.InputStream))
            using (Bitmap big = new Bitmap(src))
            using (Bitmap small = new Bitmap(width, height))
            {
                if (!string.IsNullOrEmpty(addText))
                    using (Graphics g = Graphics.FromImage(big))
                    using (Font font = new Font(FontFamily.GenericSansSerif, 12))
                        g.DrawString(addText, font, Brushes.White, 5, big.Height - 25);
                using (Graphics g = Graphics.FromImage(small))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(src, 0, 0, width, height);
                }
                big.Save(Path.Combine(path, newFileName), ImageFormat.Jpeg);
                small.Save(Path.Combine(path, fileName_s), ImageFormat.Jpeg);
            }
        }
    }
}
