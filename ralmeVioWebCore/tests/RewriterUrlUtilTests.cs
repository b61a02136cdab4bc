using System.Web;
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    /// <summary>
    /// SEO URL rewriting both ways and static files on the tests' rules and data files. Site 1 writes
    /// ".html" and has the default state NY; site 3 leaves out the agents' page and stores the
    /// query strings left over (SEORewriteQS).
    /// </summary>
    [Collection("web")]
    public class RewriterUrlUtilTests
    {
        private const string Site1 = "http://127.0.0.1:8080";
        private const string Site3 = "http://127.0.0.3";
        private const string Internal1 = "//Default.aspx?SiteId=1&CurrentSiteAliasId=1";
        private const string Internal3 = "//Default.aspx?SiteId=3&CurrentSiteAliasId=3";

        private readonly WebHost host;

        public RewriterUrlUtilTests(WebHost host)
        {
            this.host = host;
        }

        private string FromSeo(string url)
        {
            return host.Get(url, () => RewriterUrlUtil.FromSeoUrl(HttpContext.Current.Request));
        }

        /// <summary>
        /// ToSeoUrl of an internal path, run in a request for it (the site's rewritten request).
        /// </summary>
        private string ToSeo(string site, string path)
        {
            return host.Get(site + "/" + path, p => RewriterUrlUtil.ToSeoUrl(p), path);
        }

        [Fact]
        public void FromSeoUrlGivesTheInternalUrl()
        {
            Assert.Equal(Internal1 + "&PageId=2&AuxState=NY&AuxCity=New York&Page=3&SortBy=Price",
                FromSeo(Site1 + "/homes/NY/new-york/Page-3.html?SortBy=Price"));
        }

        [Fact]
        public void ToSeoUrlGivesTheSeoUrl()
        {
            Assert.Equal("/homes/NY/new-york/Page-3.html?SortBy=Price&|http://127.0.0.1:8080/homes/NY/new-york.html",
                host.Get(Site1 + "/Default.aspx?SiteId=1", () => RewriterUrlUtil.ToSeoUrl("Default.aspx?SiteId=1&PageId=2&AuxCity=New York&Page=3&SortBy=Price")
                    + "|" + RewriterUrlUtil.EmailPageToSeoUrl("Default.aspx?SiteId=1&PageId=2&AuxCity=New York")));
        }

        [Fact]
        public void StaticFilesAreTheRulesFileUrls()
        {
            Assert.Equal("True|True|False", host.Get(Site1 + "/", () => string.Join("|",
                RewriterUrlUtil.IsStaticFile("/CSS/site.css"), RewriterUrlUtil.IsStaticFile("/x/images/a.png?v=2"), RewriterUrlUtil.IsStaticFile("/homes/new-york.html"))));
        }

        [Theory]
        [InlineData(Site1, "Default.aspx?SiteId=1&PageId=3&Page=2&SortBy=Price", "/homes/for-sale/Page-2.html?SortBy=Price&")]
        // A UseKey rule: the segment is the key.
        [InlineData(Site1, "Default.aspx?SiteId=1&PageId=2&Foreclosure=True", "/homes/Foreclosure.html")]
        // An agent's static rule, below the profile page's alias.
        [InlineData(Site1, "Default.aspx?SiteId=1&PageId=10&AgentId=7", "/agents/Jane-Doe.html")]
        // RewriteAgentsIgnorePage: no page segment; the static rule brings the page back.
        [InlineData(Site3, "Default.aspx?SiteId=3&PageId=32&AgentId=8", "/Jose-Perez")]
        // SEORewriteQS: the query string left over is stored and named "QS-id".
        [InlineData(Site3, "Default.aspx?SiteId=3&PageId=31&SortBy=Date", "/search/QS-2")]
        public void InternalUrlGoesToSeoAndBack(string site, string path, string seo)
        {
            Assert.Equal(seo, ToSeo(site, path));
            var back = FromSeo(site + seo);
            var decoded = HttpUtility.ParseQueryString(back.Substring(back.IndexOf('?') + 1));
            var sent = HttpUtility.ParseQueryString(path.Substring(path.IndexOf('?') + 1));
            foreach (string key in sent)
            {
                Assert.Equal(sent[key], decoded[key]);
            }
        }

        [Theory]
        // No site alias: only the query string is carried over.
        [InlineData("http://127.0.0.9/homes/new-york.aspx?x=1", "//Default.aspx?&x=1")]
        // The longest page alias wins; a state segment is there only when written.
        [InlineData(Site1 + "/homes/for-sale/new-york.html", Internal1 + "&PageId=3&AuxCity=New York")]
        [InlineData(Site1 + "/homes/id_5", Internal1 + "&PageId=2&id=5")]
        // AuxCity values are decoded one by one, through the aux values and the custom pair.
        [InlineData(Site1 + "/homes?AuxCity=new-york%2Clic&x=1", Internal1 + "&PageId=2&AuxCity=New York,Long Island City&x=1")]
        [InlineData(Site1 + "/nowhere?PageId=12,5", Internal1 + "&PageId=12")]
        [InlineData(Site1 + "/nowhere?PageId=0", Internal1 + "&PageId=1")]
        [InlineData(Site3 + "/", Internal3 + "&Lang=en")]
        // The page of the alias stays; the static rule's page is dropped.
        [InlineData(Site3 + "/search/Jose-Perez", Internal3 + "&PageId=31&AgentId=8&Lang=en")]
        [InlineData(Site1 + "/Administration/Listings?a=1", "//Administration/Main.aspx?SiteId=1&CurrentSiteAliasId=1&PageId=27&a=1")]
        [InlineData(Site1 + "/Administration/", "//Administration/Main.aspx?SiteId=1&CurrentSiteAliasId=1&PageId=26")]
        [InlineData(Site1 + "/Login.aspx?ReturnUrl=%2fhomes", "/Login.aspx?ReturnUrl=%2fhomes&SiteId=1&CurrentSiteAliasId=1")]
        [InlineData(Site1 + "/WebsitesAdmin/Sites.aspx", "/WebsitesAdmin/Sites.aspx?SiteId=1&CurrentSiteAliasId=1")]
        public void FromSeoUrlBranches(string url, string expected)
        {
            Assert.Equal(expected, FromSeo(url));
        }

        [Theory]
        [InlineData("Default.aspx?PageId=2&x=1", "Default.aspx?PageId=2&x=1")]
        // Without a PageId the site's default page is taken.
        [InlineData("Default.aspx?SiteId=1&SortBy=Price", "/home.html?SortBy=Price&")]
        [InlineData("Default.aspx?SiteId=1&PageId=2&CurrentSiteAliasId=1&x=1", "/homes.html?x=1&")]
        public void ToSeoUrlBranches(string path, string expected)
        {
            Assert.Equal(expected, ToSeo(Site1, path));
        }
    }
}
