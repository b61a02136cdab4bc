/*
 * Checks that RewriteUrlHelper reads per-site settings, entry page names and ShareThis strings.
 * The helper calls run inside requests served by the WebHost shared across the "web" collection,
 * and each test compares one '|'-joined string of results.
 */
using System;
using Xunit;
using ShareThis = ralmeVio.Web.Core.RewriteUrlHelper.ShareThis;

namespace ralmeVio.Web.Core.Tests
{
    [Collection("web")]
    public class SiteSettingTests
    {
        private readonly WebHost host;

        public SiteSettingTests(WebHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Joins eight values in the order the theory's expected strings list them. For example,
        /// site 2 expects False, -1, an empty publisher and zero elements.
        /// </summary>
        private static string Settings()
        {
            var share = RewriteUrlHelper.ShareThisElements;
            return string.Join("|", RewriteUrlHelper.RewriteURL, RewriteUrlHelper.DefaultMLSID, RewriteUrlHelper.DefaultMLS_ID(RewriteUrlHelper.SiteID),
                RewriteUrlHelper.UseShareThis, share.ServicePublisher, share.Elements.Count, RewriteUrlHelper.UseCrowdPricePlugin, RewriteUrlHelper.CrowdPricePluginId);
        }

        [Theory]
        [InlineData("1", "True|3|3|True|pub-1|2|True|77")]
        [InlineData("2", "False|-1|-1|False||0|False|-1")]
        public void SiteSettingsAreReadForTheRequestSite(string siteId, string expected)
        {
            // Only the SiteId query value differs between the two cases, so it alone selects which
            // settings come back.
            Assert.Equal(expected, host.Get("http://127.0.0.1:8080/Default.aspx?SiteId=" + siteId, Settings));
        }

        [Fact]
        public void RunningPagesNameTheEntryPages()
        {
            Assert.Equal("Default.aspx|Administration/Main.aspx|http://127.0.0.1:8080/Default.aspx?", host.Get("http://127.0.0.1:8080/", () =>
                string.Join("|", RewriteUrlHelper.RunningPage, RewriteUrlHelper.RunningAdminPage, RewriteUrlHelper.FullRunningPage)));
        }

        [Fact]
        public void ShareThisParsesPublisherAndServices()
        {
            // The text before '@' is the publisher, '#' separates services, and '|' splits each
            // service from its text.
            var share = new ShareThis("pub-9@facebook|Share it#email|Mail");
            Assert.Equal("pub-9", share.ServicePublisher);
            Assert.Equal(new[] { "facebook:Share it", "email:Mail" }, share.Elements.ConvertAll(e => e.Service + ":" + e.ServiceText));
        }

        /// <summary>
        /// A string without '@', or a service without '|', makes parsing index past its parts.
        /// </summary>
        [Theory]
        [InlineData("pub-9")]
        [InlineData("pub-9@facebook")]
        public void MalformedShareThisThrows(string input)
        {
            Assert.Throws<IndexOutOfRangeException>(() => new ShareThis(input));
        }
    }
}
