using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using DataLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALDARIO.Tests
{
    /// <summary>Paths of the repository the tests run in.</summary>
    public static class Repo
    {
        public static readonly string Root = Find();
        public static string Site { get { return Path.Combine(Root, "001_CALDARIO", "src"); } }

        private static string Find()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "001_CALDARIO"))) d = Path.GetDirectoryName(d);
            return d;
        }
    }

    /// <summary>A fresh database made from the schema file, that DbHelper then uses.</summary>
    public class Db : IDisposable
    {
        public readonly string File = Path.Combine(Path.GetTempPath(), "caldario-test-" + Guid.NewGuid().ToString("N") + ".db");

        public Db()
        {
            Use(File);
            DbHelper.Execute(System.IO.File.ReadAllText(Path.Combine(Repo.Site, "App_Data", "schema.sql")));
        }

        /// <summary>Runs an insert on the database in use and answers the new row's ID.</summary>
        public static int Insert(string sql, params object[] args)
        {
            return Convert.ToInt32(DbHelper.Scalar(sql + "; select last_insert_rowid();", args));
        }

        public static void Use(string file)
        {
            DbHelper.ConnectionString = "Data Source=" + file;
        }

        public void Dispose()
        {
            System.IO.File.Delete(File);
        }
    }

    /// <summary>
    /// The site started by 001_CALDARIO/start.sh on a free loopback port, from a copy of the site
    /// folder with a fresh database; stopped when the tests end.
    /// </summary>
    public class Site : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "caldario-site-" + Guid.NewGuid().ToString("N"));
        public readonly int Port = FreePort();
        private readonly Process process;

        public Site()
        {
            Copy(Repo.Site, Dir);
            process = Process.Start(new ProcessStartInfo("bash", string.Format("{0} {1} {2}", Path.Combine(Repo.Root, "001_CALDARIO", "start.sh"), Port, Dir))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            Browser b = new Browser(this);
            for (int i = 0; i < 120; i++)
            {
                try { if (b.Get("/Index.aspx").Status != HttpStatusCode.BadGateway) return; }
                catch (AggregateException) { }
                Thread.Sleep(1000);
            }
            throw new Exception("the site did not start: " + process.StandardError.ReadToEnd());
        }

        public string Url(string path)
        {
            return string.Format("http://127.0.0.1:{0}{1}", Port, path);
        }

        /// <summary>Points DbHelper at the started site's database, to put rows in or read them.</summary>
        public void UseDb()
        {
            Db.Use(Path.Combine(Dir, "App_Data", "CALDARIO.db"));
        }

        private static int FreePort()
        {
            for (int p = 18080; ; p += 2)
            {
                try
                {
                    TcpListener a = new TcpListener(IPAddress.Loopback, p), b = new TcpListener(IPAddress.Loopback, p + 1);
                    a.Start(); b.Start(); a.Stop(); b.Stop();
                    return p;
                }
                catch (SocketException) { }
            }
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                if (!f.EndsWith(".db")) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from))
                if (Path.GetFileName(d) != "obj") Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        public void Dispose()
        {
            Process.Start(new ProcessStartInfo("kill", "-TERM " + process.Id) { UseShellExecute = false }).WaitForExit();
            process.WaitForExit(10000);
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    /// <summary>A page as the browser got it.</summary>
    public class Page
    {
        public HttpStatusCode Status;
        public string Url;
        public string Body;

        /// <summary>The hidden fields of the page's form (view state and the like).</summary>
        public Dictionary<string, string> Hidden()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Body, "<input[^>]*type=\"hidden\"[^>]*>", RegexOptions.IgnoreCase))
            {
                Match n = Regex.Match(m.Value, "name=\"([^\"]*)\""), v = Regex.Match(m.Value, "value=\"([^\"]*)\"");
                if (n.Success) d[n.Groups[1].Value] = WebUtility.HtmlDecode(v.Groups[1].Value);
            }
            return d;
        }
    }

    /// <summary>A browser with its own cookies, following redirects.</summary>
    public class Browser
    {
        private readonly Site site;
        private readonly HttpClient client;

        public Browser(Site site)
        {
            this.site = site;
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { Timeout = TimeSpan.FromMinutes(3) };
        }

        public Page Get(string path)
        {
            return Read(client.GetAsync(site.Url(path)).Result);
        }

        public byte[] Bytes(string path)
        {
            return client.GetByteArrayAsync(site.Url(path)).Result;
        }

        /// <summary>
        /// Reads the check-code picture the way a person would: each place is matched against the
        /// digits the test draws itself in the same font and places.
        /// </summary>
        public string CheckCode()
        {
            using (Bitmap code = new Bitmap(new MemoryStream(Bytes("/CheckCode.aspx"))))
            using (Font font = new Font(FontFamily.GenericMonospace, 16, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel))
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

        /// <summary>Signs in to the admin with the seed account (or another password / a wrong check code), from the sign-in page or the page that sent there.</summary>
        public Page SignInAdmin(string password = "admin888", bool rightCode = true, string from = "/Login/Login.aspx")
        {
            Page form = Get(from);
            string code = CheckCode();
            if (!rightCode) code = code == "0000" ? "1111" : "0000";
            return PostBack(form, new Dictionary<string, string> { { "AdminName", "admin" }, { "Password", password }, { "CheckCode", code }, { "btSub", "登录" } });
        }

        public Page Post(string path, Dictionary<string, string> fields)
        {
            return Read(client.PostAsync(site.Url(path), new FormUrlEncodedContent(fields)).Result);
        }

        /// <summary>Deletes as the admin's delete button does: posts the delete token of the admin page at path to it.</summary>
        public Page Delete(string path)
        {
            string token = Regex.Match(Get(path).Body, "id=\"DeleteToken\" value=\"([^\"]*)\"").Groups[1].Value;
            return Post(path, new Dictionary<string, string> { { "DeleteToken", token } });
        }

        /// <summary>Posts the page's form back with its hidden fields and the given fields.</summary>
        public Page PostBack(Page page, Dictionary<string, string> fields)
        {
            Dictionary<string, string> all = page.Hidden();
            foreach (KeyValuePair<string, string> f in fields) all[f.Key] = f.Value;
            return Read(client.PostAsync(page.Url, new FormUrlEncodedContent(all)).Result);
        }

        /// <summary>
        /// Opens an admin page and posts its form back with the fields, given as name, value, ...:
        /// a name is a control's ID in the master page's content area, "!name" a raw field name.
        /// </summary>
        public Page PostAdmin(string path, params string[] kv)
        {
            Dictionary<string, string> f = new Dictionary<string, string>();
            for (int i = 0; i < kv.Length; i += 2)
                f[kv[i].StartsWith("!") ? kv[i].Substring(1) : "ctl00$ContentPlaceHolder1$" + kv[i]] = kv[i + 1];
            return PostBack(Get(path), f);
        }

        /// <summary>Posts the page's form back as multipart, with one file.</summary>
        public Page PostFile(Page page, Dictionary<string, string> fields, string fileField, string fileName, byte[] file)
        {
            MultipartFormDataContent post = new MultipartFormDataContent();
            Dictionary<string, string> all = page.Hidden();
            foreach (KeyValuePair<string, string> f in fields) all[f.Key] = f.Value;
            foreach (KeyValuePair<string, string> f in all) post.Add(new StringContent(f.Value), f.Key);
            post.Add(new ByteArrayContent(file), fileField, fileName);
            return Read(client.PostAsync(page.Url, post).Result);
        }

        /// <summary>Follows redirects, so that Url is where the browser ends up.</summary>
        private Page Read(HttpResponseMessage r)
        {
            Uri url = r.RequestMessage.RequestUri;
            while ((int)r.StatusCode >= 301 && (int)r.StatusCode <= 303)
            {
                url = new Uri(url, r.Headers.Location.OriginalString);
                r = client.GetAsync(url).Result;
            }
            return new Page { Status = r.StatusCode, Url = url.ToString(), Body = r.Content.ReadAsStringAsync().Result };
        }
    }
}
