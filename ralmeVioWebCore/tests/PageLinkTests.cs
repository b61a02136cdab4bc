/*
 * Tests RewriteUrlHelper's page links inside host requests, so the site and the other query keys
 * come from the request URL. A link reads "Default.aspx?SiteId=n&PageId=m", and PageId 0 means the
 * site has no page of that type or alias.
 */
using ralmeVio.CMS.Data.Entities;
using System.Linq;
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    [Collection("web")]
    public class PageLinkTests
    {
        private const string Site1 = "http://127.0.0.1:8080/Default.aspx?SiteId=1&PageId=1";
        private readonly WebHost host;

        public PageLinkTests(WebHost host)
        {
            this.host = host;
        }

        [Fact]
        public void GetPageLinksThePageOfThatTypeOnTheRequestSite()
        {
            Assert.Equal("Default.aspx?SiteId=1&PageId=7", host.Get(Site1, () => RewriteUrlHelper.GetPage(PageType.Details)));
        }

        /// <summary>
        /// With keepUrl true, the request's other keys are kept and PageId is set to 7. A request
        /// without SiteId yields only "PageId=0".
        /// </summary>
        [Theory]
        [InlineData(Site1 + "&x=2", "Default.aspx?SiteId=1&PageId=7&x=2")]
        [InlineData(Site1 + "&ListPageId=1", "Default.aspx?SiteId=1&PageId=7&ListPageId=1")]
        [InlineData("http://127.0.0.1:8080/Default.aspx?SiteId=1", "Default.aspx?SiteId=1&PageId=7")]
        [InlineData("http://127.0.0.1:8080/Default.aspx", "Default.aspx?PageId=0")]
        public void KeepUrlSetsThePageIdInTheRequestQuery(string url, string expected)
        {
            Assert.Equal(expected, host.Get(url, () => RewriteUrlHelper.GetPage(PageType.Details, true)));
        }

        /// <summary>
        /// The site id argument overrides the request's site 1. Site 1 has page 6 for both, while
        /// sites 2 and 9 have neither, so PageId is 0.
        /// </summary>
        [Theory]
        [InlineData("1", "Default.aspx?SiteId=1&PageId=6|Default.aspx?SiteId=1&PageId=6")]
        [InlineData("2", "Default.aspx?SiteId=2&PageId=0|Default.aspx?SiteId=2&PageId=0")]
        [InlineData("9", "Default.aspx?SiteId=9&PageId=0|Default.aspx?SiteId=9&PageId=0")]
        public void SiteIdFormLinksThePageOfTheGivenSite(string siteId, string expected)
        {
            Assert.Equal(expected, host.Get("http://127.0.0.1:8080/Default.aspx?SiteId=1", id =>
                RewriteUrlHelper.GetPage(PageType.TellAFriend, false, int.Parse(id)) + "|" + RewriteUrlHelper.EmailTemplate(int.Parse(id)), siteId));
        }

        /// <summary>
        /// Site 1 has no Career page, so CareerPage links PageId 0, HasPage is false and GetPageId
        /// is 0. Details exists, so HasPage is true.
        /// </summary>
        [Fact]
        public void MissingPageTypeGivesPageIdZero()
        {
            Assert.Equal("Default.aspx?SiteId=1&PageId=0|False|True|0",
                host.Get(Site1, () => string.Join("|", RewriteUrlHelper.CareerPage(), RewriteUrlHelper.HasPage(PageType.Career), RewriteUrlHelper.HasPage(PageType.Details), RewriteUrlHelper.GetPageId(PageType.Career))));
        }

        /// <summary>
        /// Plain Index links are the request's base URL. IndexPageIgnoreHome, or keepUrl true,
        /// gives the Default.aspx link to page 1.
        /// </summary>
        [Fact]
        public void IndexLinksAreTheBasePathUnlessAPageIsForced()
        {
            Assert.Equal("http://127.0.0.1:8080|http://127.0.0.1:8080|Default.aspx?SiteId=1&PageId=1|Default.aspx?SiteId=1&PageId=1",
                host.Get(Site1, () => string.Join("|", RewriteUrlHelper.GetPage(PageType.Index), RewriteUrlHelper.IndexPage(), RewriteUrlHelper.IndexPageIgnoreHome(), RewriteUrlHelper.GetPage(PageType.Index, true))));
        }

        /// <summary>
        /// Active, Closed and UnderContract pick details pages 7, 8 and 9. The status travels as a
        /// string and is parsed back inside the request.
        /// </summary>
        [Theory]
        [InlineData(ListingStatus.Active, "7")]
        [InlineData(ListingStatus.Closed, "8")]
        [InlineData(ListingStatus.UnderContract, "9")]
        public void ProperDetailsPageFollowsTheListingStatus(ListingStatus status, string pageId)
        {
            Assert.Equal("Default.aspx?SiteId=1&PageId=" + pageId, host.Get(Site1, s => RewriteUrlHelper.ProperDetailsPage((ListingStatus)System.Enum.Parse(typeof(ListingStatus), s)), status.ToString()));
        }

        [Fact]
        public void PageHelpersLinkTheirPageTypes()
        {
            // Each helper's link is reduced to its PageId with GetQueryString. BuyersMyListings
            // does not exist on site 1, so it gives 0.
            Assert.Equal("7|8|9|4|11|12|13|6|2|3|0",
                host.Get(Site1, () => string.Join("|", new[] { RewriteUrlHelper.DetailsPage(), RewriteUrlHelper.SoldDetailsPage(), RewriteUrlHelper.UnderContractDetailsPage(),
                    RewriteUrlHelper.AgentPage(), RewriteUrlHelper.GetPage(PageType.DevelopmentPage), RewriteUrlHelper.ContactUsPage(), RewriteUrlHelper.BuyersMyAccountHomePage(),
                    RewriteUrlHelper.EmailTemplate(), RewriteUrlHelper.SearchPage(), RewriteUrlHelper.ResultsPage(), RewriteUrlHelper.BuyersMyAccountHomePage(PageType.BuyersMyListings) }
                    .Select(link => RewriteUrlHelper.GetQueryString(link, "PageId")))));
        }

        /// <summary>
        /// Alias matching is case-sensitive: "Homes" finds nothing on site 1 and gives 0. On site 2
        /// an unknown alias gives page 20.
        /// </summary>
        [Theory]
        [InlineData(Site1, "homes", "Default.aspx?SiteId=1&PageId=2")]
        [InlineData(Site1, "Homes", "Default.aspx?SiteId=1&PageId=0")]
        [InlineData("http://127.0.0.2/Default.aspx?SiteId=2", "missing", "Default.aspx?SiteId=2&PageId=20")]
        public void GetPageByAliasMatchesExactlyOrFallsBackToTheDefaultPage(string url, string alias, string expected)
        {
            Assert.Equal(expected, host.Get(url, a => RewriteUrlHelper.GetPageByAlias(a, false), alias));
        }

        [Theory]
        [InlineData(Site1 + "&CurrentSiteAliasId=1", "http://127.0.0.1:8080|SiteId=1")]
        [InlineData(Site1, "http://127.0.0.1:8080|SiteId=1")]
        [InlineData("http://127.0.0.1:8080/Default.aspx?SiteId=2&CurrentSiteAliasId=2", "http://127.0.0.2|SiteId=2")]
        public void HomeUrlIsTheAliasUrlOrTheIndexLink(string url, string expected)
        {
            Assert.Equal(expected, host.Get(url, () => RewriteUrlHelper.GetHomeUrl() + "|" + RewriteUrlHelper.GetSiteIdUrl()));
        }
    }
}
