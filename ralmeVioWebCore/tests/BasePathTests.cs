/*
 * Checks, through a shared web host, the base and application paths RewriterUrlUtil reads from a
 * request, its current-page form of a path, and the script and stylesheet tags it builds.
 */
using System.IO;
using System.Web.UI;
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    /// <summary>
    /// Joins the "web" test collection, whose tests xUnit never runs in parallel with each other.
    /// </summary>
    [Collection("web")]
    public class BasePathTests
    {
        private readonly WebHost host;

        public BasePathTests(WebHost host)
        {
            this.host = host;
        }

        [Theory]
        [InlineData("http://127.0.0.1:8080/homes?x=1", "http://127.0.0.1:8080|http://127.0.0.1:8080|")]
        [InlineData("http://127.0.0.1/homes", "http://127.0.0.1|http://127.0.0.1|")]
        [InlineData("https://127.0.0.1/homes", "https://127.0.0.1|https://127.0.0.1|")]
        [InlineData("https://127.0.0.1:8443/", "https://127.0.0.1:8443|https://127.0.0.1:8443|")]
        public void BasePathsComeFromTheRequest(string url, string expected)
        {
            // Scheme and non-default port are kept, path and query are dropped, and the
            // application path is expected to be empty in every case.
            Assert.Equal(expected, host.Get(url, () => string.Join("|", RewriterUrlUtil.GetFullBasePath(), RewriterUrlUtil.GetBasePath(), RewriterUrlUtil.GetApplicationPath())));
        }

        [Fact]
        public void ApplicationPathsFallBackToTheBasePath()
        {
            Assert.Equal("http://127.0.0.1:8080|http://127.0.0.1:8080|http://css.agency.example",
                host.Get("http://127.0.0.1:8080/", () => string.Join("|", RewriterUrlUtil.ServicesApplicationPath, RewriterUrlUtil.FilesApplicationPath, RewriterUrlUtil.CssApplicationPath)));
        }

        [Fact]
        public void CurrentPageDropsTheVirtualDirectory()
        {
            // Expects the virtual directory prefix removed and the rest upper-cased.
            Assert.Equal("LISTINGS/VIEW.ASPX", new RewriterUrlUtil().GetCurrentPage("/site/Listings/View.aspx", "/site"));
        }

        private static string Render(Control control)
        {
            var text = new StringWriter();
            control.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }

        [Fact]
        public void TagBuildersWriteScriptAndStylesheetTags()
        {
            // With both flags true, async and defer are written as empty attributes.
            Assert.Equal("<script type=\"text/javascript\" src=\"/js/a.js\" async=\"\" defer=\"\"></script>", Render(RewriterUrlUtil.ScriptToInclude("/js/a.js", null, true, true)));
            // A null source with text gives an inline script.
            Assert.Equal("<script type=\"text/javascript\">var a = 1;</script>", Render(RewriterUrlUtil.ScriptToInclude(null, "var a = 1;")));
            Assert.Equal("<link href=\"/css/a.css\" type=\"text/css\" rel=\"stylesheet\" />", Render(RewriterUrlUtil.CssToInclude("/css/a.css")));
        }
    }
}
