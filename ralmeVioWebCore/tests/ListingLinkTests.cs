using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    [Collection("web")]
    public class ListingLinkTests
    {
        private readonly WebHost host;

        public ListingLinkTests(WebHost host)
        {
            this.host = host;
        }

        private static string DetailsHref(string listingId)
        {
            // An anonymous object supplies the properties GetDetailsHref reads. The id comes in as
            // a string because host.Get passes a string argument.
            var listing = new { ListingId = int.Parse(listingId), Listing = new { ListingName = "Cozy Home" }, ListingFullAddress = "12 Main St., #4" };
            return RewriteUrlHelper.GetDetailsHref(listing, CMS.Data.Entities.PageType.Details, 2, 10, 3, null, "Website", "OrderBy=Price");
        }

        /// <summary>
        /// On site 1, listing 5001 links to its own website, while 42 links to details page 7 with
        /// SEOAddress "name--cleaned address". On site 2 the details page is 21 and there is no
        /// SEOAddress. The "print" flag changes nothing.
        /// </summary>
        [Theory]
        [InlineData("SiteId=1&PageId=3", "5001", "http://12-main-street.example/")]
        [InlineData("SiteId=1&PageId=3", "42", "Default.aspx?SiteId=1&PageId=7&Page=24&SearchType=Website&SEOAddress=Cozy Home--12-Main-St-4&OrderBy=Price")]
        [InlineData("SiteId=2&PageId=3", "5001", "Default.aspx?SiteId=2&PageId=21&Page=24&SearchType=Website&OrderBy=Price")]
        [InlineData("SiteId=2&PageId=3&print", "5001", "Default.aspx?SiteId=2&PageId=21&Page=24&SearchType=Website&OrderBy=Price")]
        public void DetailsHrefIsThePropertyWebsiteOrTheDetailsPage(string query, string listingId, string expected)
        {
            Assert.Equal(expected, host.Get("http://127.0.0.1:8080/Default.aspx?" + query, DetailsHref, listingId));
        }

        [Theory]
        [InlineData("12 Main St., #4", "12-Main-St-4")]
        [InlineData("1/2 A & B", "1-2-A--B")]
        public void CleanAddressMakesAUrlSegment(string address, string expected)
        {
            Assert.Equal(expected, RewriteUrlHelper.CleanAddress(address));
        }
    }
}
