/*
 * Tests the query-string helpers: setting, replacing and removing one key, reading the first
 * non-empty value, and a setting-gated update that needs a host request to know the site.
 */
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    [Collection("web")]
    public class QueryStringTests
    {
        private readonly WebHost host;

        public QueryStringTests(WebHost host)
        {
            this.host = host;
        }

        [Fact]
        public void UpdateQueryStringSetsOneKey()
        {
            Assert.Equal("Default.aspx?SiteId=1&PageId=7", RewriteUrlHelper.UpdateQueryString("Default.aspx?SiteId=1", "PageId", "7"));
        }

        /// <summary>
        /// Keys match case-insensitively and keep their existing spelling. An empty or null value
        /// removes the key, and null leaves a bare "?". Pairs with empty values and keys without
        /// "=" are dropped, and values containing "=" are kept whole.
        /// </summary>
        [Theory]
        [InlineData("Default.aspx?pageid=3&SiteId=1", "PageId", "7", "Default.aspx?pageid=7&SiteId=1")]
        [InlineData("Default.aspx?PageId=3&SiteId=1", "PageId", "", "Default.aspx?SiteId=1")]
        [InlineData("Default.aspx?PageId=3", "PageId", null, "Default.aspx?")]
        [InlineData("Default.aspx", "a", "1", "Default.aspx?a=1")]
        [InlineData("x?a=&b=2", "c", "3", "x?b=2&c=3")]
        [InlineData("x?a=b=c", "d", "1", "x?a=b=c&d=1")]
        [InlineData("x?a=b=c&t=YWJj==", "a", "1", "x?a=1&t=YWJj==")]
        [InlineData("x?print&a=1", "b", "2", "x?a=1&b=2")]
        public void UpdateQueryStringAddsReplacesAndRemoves(string url, string key, string value, string expected)
        {
            Assert.Equal(expected, RewriteUrlHelper.UpdateQueryString(url, key, value));
        }

        /// <summary>
        /// Lookup ignores case and skips empty values, so "a=&amp;a=2" reads "2". A missing key or
        /// no query gives "".
        /// </summary>
        [Theory]
        [InlineData("x?PageId=7&a=1", "pageid", "7")]
        [InlineData("x?a=&a=2", "a", "2")]
        [InlineData("x?a=1", "b", "")]
        [InlineData("x?print&t=YWJj==", "t", "YWJj==")]
        [InlineData("x", "a", "")]
        public void GetQueryStringFindsTheFirstNonEmptyValue(string url, string key, string expected)
        {
            Assert.Equal(expected, RewriteUrlHelper.GetQueryString(url, key));
        }

        /// <summary>
        /// Site 1 has ShowAddressForSEO_URL on, so "b=2" is added. On site 2 the URL is returned
        /// unchanged.
        /// </summary>
        [Theory]
        [InlineData("1", "x?a=1&b=2")]
        [InlineData("2", "x?a=1")]
        public void UpdateQueryStringIfSettingNeedsTheSettingTrue(string siteId, string expected)
        {
            Assert.Equal(expected, host.Get("http://127.0.0.1:8080/Default.aspx?SiteId=" + siteId, () => RewriteUrlHelper.UpdateQueryStringIfSetting("x?a=1", "b", "2", "ShowAddressForSEO_URL")));
        }
    }
}
