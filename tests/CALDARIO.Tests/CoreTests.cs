/*
 * Checks Common.sink, which reads a named value from the current request, limits its length and
 * converts it to a DataType. When sink refuses a value it returns null and writes a message to the
 * response. Each SinkTests case first installs a fresh HttpContext whose response writes into
 * output, so those messages can be read back. StartTests checks that the site root leads to the
 * home page.
 */
using System;
using System.IO;
using System.Web;
using DataLayer;
using Xunit;

namespace CALDARIO.Tests
{
    public class SinkTests
    {
        private StringWriter output;

        private void Request(string query)
        {
            output = new StringWriter();
            // The query string goes into the request unchanged, with an empty file name and a
            // fixed page address; sink reads the values through HttpContext.Current.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/p.aspx", query), new HttpResponse(output));
        }

        [Fact]
        public void ReadsEachMethodAndConvertsToTheType()
        {
            Request("id=42&name=+abc+&on=on&d=2020-01-02&m=1.5");
            Assert.Equal(42, Common.sink("id", MethodType.QueryString, 10, 1, DataType.Int32));
            Assert.Equal(42, Common.sink<int>("id", MethodType.Request, 10, 1, DataType.Int32));
            // The plus signs decode to spaces and the result is trimmed to abc. The same name read
            // from the form is empty, since only a query string was given.
            Assert.Equal("abc", Common.sink("name", MethodType.QueryString, 10, 0, DataType.String));
            Assert.Equal("", Common.sink("name", MethodType.Form, 10, 0, DataType.String));
            Assert.Equal(1, Common.sink("on", MethodType.QueryString, 5, 0, DataType.Bool));
            Assert.Equal(new DateTime(2020, 1, 2), Common.sink("d", MethodType.QueryString, 20, 0, DataType.DateTime));
            Assert.Equal(1.5m, Common.sink("m", MethodType.QueryString, 20, 0, DataType.Float));
        }

        [Fact]
        public void EmptyOptionalValuesGiveTheTypesDefault()
        {
            Request("");
            Assert.Equal(0, Common.sink("id", MethodType.QueryString, 10, 0, DataType.Int32));
            Assert.Equal(0, Common.sink("on", MethodType.QueryString, 10, 0, DataType.Bool));
            Assert.Equal("", Common.sink("s", MethodType.Request, 10, 0, DataType.String));
        }

        [Theory]
        [InlineData("", 1, DataType.String, "不能为空")]
        [InlineData("abcdef", 0, DataType.String, "长度不能超过 5")]
        [InlineData("x1", 0, DataType.Int32, "格式不正确")]
        [InlineData("no-at", 0, DataType.Email, "格式不正确")]
        public void RefusesWithAMessage(string value, int required, DataType type, string message)
        {
            Request("v=" + value);
            // After the method come the length limit 5 and the required flag. So abcdef, at six
            // characters, is over the limit, and an empty required value is refused.
            Assert.Null(Common.sink("v", MethodType.QueryString, 5, required, type));
            Assert.Contains(message, output.ToString());
        }
    }

    [Collection("site")]
    public class StartTests
    {
        private readonly Site site;
        public StartTests(Site site) { this.site = site; }

        [Fact]
        public void TheRootLeadsToTheHomePage()
        {
            Assert.EndsWith("/Default.aspx", new Browser(site).Get("/").Url);
        }
    }
}
