/*
 * Tests that RewriteUrlHelper's request properties read the site, page, listing and alias ids from
 * the current request's query and look up the matching entities.
 */
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    [Collection("web")]
    public class RequestContextTests
    {
        private readonly WebHost host;

        public RequestContextTests(WebHost host)
        {
            this.host = host;
        }

        [Fact]
        public void RequestContextReadsTheRewrittenQuery()
        {
            // Page 7 of site 1 is its Details page, and alias 1's URL is the request's base.
            Assert.Equal("1|7|5001|1|1|Details|http://127.0.0.1:8080",
                host.Get("http://127.0.0.1:8080/Default.aspx?SiteId=1&CurrentSiteAliasId=1&PageId=7&ListingId=5001", () => string.Join("|",
                    RewriteUrlHelper.SiteID, RewriteUrlHelper.PageID, RewriteUrlHelper.ListingId, RewriteUrlHelper.SiteAliasId,
                    RewriteUrlHelper.CurrentSite.Id, RewriteUrlHelper.CurrentPage.PageType, RewriteUrlHelper.CurrentSiteAlias.Url)));
        }

        /// <summary>
        /// Absent, empty and non-integer values ("x", "7a", "1.5") all read as 0, and each entity
        /// lookup then gives null.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("?SiteId=x&PageId=7a&ListingId=&CurrentSiteAliasId=1.5")]
        public void MissingOrUnreadableIdsReadAsZeroAndFindNothing(string query)
        {
            Assert.Equal("0|0|0|0|True|True|True", host.Get("http://127.0.0.1:8080/Default.aspx" + query, () => string.Join("|",
                RewriteUrlHelper.SiteID, RewriteUrlHelper.PageID, RewriteUrlHelper.ListingId, RewriteUrlHelper.SiteAliasId,
                RewriteUrlHelper.CurrentSite == null, RewriteUrlHelper.CurrentPage == null, RewriteUrlHelper.CurrentSiteAlias == null)));
        }
    }
}
