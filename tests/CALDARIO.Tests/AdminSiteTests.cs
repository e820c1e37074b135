using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace CALDARIO.Tests.AdminSide
{
    /// <summary>
    /// Admin sign-in, sign-out and upload on the started site: CALDARIO_URL, else
    /// http://127.0.0.1:8150/ (001_CALDARIO/start.sh 8150).
    /// </summary>
    public class AdminSiteTests
    {
        private static readonly Uri Site = new Uri(Environment.GetEnvironmentVariable("CALDARIO_URL") ?? "http://127.0.0.1:8150/");
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = Site };

        /// <summary>Reads the check-code picture by matching each place against the digits drawn as the site draws them.</summary>
        private string ReadCheckCode()
        {
            using (Bitmap code = new Bitmap(new MemoryStream(client.GetByteArrayAsync("CheckCode.aspx").Result)))
            using (Font font = new Font(FontFamily.GenericMonospace, 16, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                string text = "";
                for (int i = 0; i < 4; i++)
                {
                    long best = long.MaxValue; int digit = 0;
                    for (int d = 0; d < 10; d++)
                        using (Bitmap b = new Bitmap(60, 20))
                        {
                            using (Graphics g = Graphics.FromImage(b))
                            {
                                g.Clear(Color.White);
                                g.DrawString(d.ToString(), font, Brushes.Black, 2 + i * 14, 1);
                            }
                            long diff = 0;
                            for (int x = 2 + i * 14; x < Math.Min(60, 16 + i * 14); x++)
                                for (int y = 0; y < 20; y++)
                                    diff += Math.Abs(code.GetPixel(x, y).G - b.GetPixel(x, y).G);
                            if (diff < best) { best = diff; digit = d; }
                        }
                    text += digit;
                }
                return text;
            }
        }

        private string Get(string url)
        {
            return client.GetStringAsync(url).Result;
        }

        private HttpResponseMessage SignIn(string password, bool rightCode)
        {
            string form = Get("Login/Login.aspx");
            string code = ReadCheckCode();
            if (!rightCode) code = code == "0000" ? "1111" : "0000";
            return client.PostAsync("Login/Login.aspx", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "__VIEWSTATE", Regex.Match(form, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value },
                { "AdminName", "admin" }, { "Password", password }, { "CheckCode", code }, { "btSub", "登录" }
            })).Result;
        }

        [Fact]
        public void SignInNeedsTheCheckCodeAndPasswordAndOpensTheFrame()
        {
            Assert.Contains("AdminName", SignIn("admin888", false).Content.ReadAsStringAsync().Result);
            Assert.Contains("AdminName", SignIn("wrong", true).Content.ReadAsStringAsync().Result);
            Assert.Equal(HttpStatusCode.Found, client.GetAsync("Admin/Right.aspx").Result.StatusCode);
            Assert.Equal(HttpStatusCode.Found, SignIn("admin888", true).StatusCode);
            Assert.Contains("Menu.aspx", Get("Admin/"));
            Assert.Contains("SysSetting/AdminUser/AdminUser.aspx", Get("Admin/Menu.aspx"));
            Assert.Contains("服务器名称", Get("Admin/Right.aspx"));
        }

        [Fact]
        public void SignOutSendsTheAdminPagesBackToSignIn()
        {
            SignIn("admin888", true);
            Assert.Equal(HttpStatusCode.OK, client.GetAsync("Admin/Menu.aspx").Result.StatusCode);
            HttpResponseMessage signOut = client.GetAsync("Login/checkout.aspx").Result;
            Assert.Equal(HttpStatusCode.OK, client.GetAsync(signOut.Headers.Location).Result.StatusCode);
            HttpResponseMessage menu = client.GetAsync("Admin/Menu.aspx").Result;
            Assert.Equal(HttpStatusCode.Found, menu.StatusCode);
            Assert.Contains("Login/Login.aspx", menu.Headers.Location.ToString());
        }

        [Fact]
        public void UploadedPictureIsSavedWithItsThumbnail()
        {
            SignIn("admin888", true);
            string form = Get("Admin/UploadPic.aspx");
            MemoryStream jpeg = new MemoryStream();
            using (Bitmap pic = new Bitmap(120, 90)) pic.Save(jpeg, ImageFormat.Jpeg);
            MultipartFormDataContent post = new MultipartFormDataContent();
            post.Add(new StringContent(Regex.Match(form, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value), "__VIEWSTATE");
            post.Add(new ByteArrayContent(jpeg.ToArray()), "UpPic", "pic.jpg");
            post.Add(new StringContent("上传"), "UpPicBt");
            string page = client.PostAsync("Admin/UploadPic.aspx", post).Result.Content.ReadAsStringAsync().Result;
            Match paths = Regex.Match(page, "returnVal=\"(UploadFiles/ProImage/[^|\"]+)\\|\\|(UploadFiles/ProImage/s_[^\"]+)\"");
            Assert.True(paths.Success, page);
            Assert.Equal(HttpStatusCode.OK, client.GetAsync(paths.Groups[1].Value).Result.StatusCode);
            using (Bitmap small = new Bitmap(new MemoryStream(client.GetByteArrayAsync(paths.Groups[2].Value).Result)))
                Assert.Equal(100, small.Width);
        }
    }
}
