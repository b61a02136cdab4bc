/*
 * Tests syriVoResourceManager lookups in a host request, choosing the site through the static
 * ResourceProvider.SiteId and the culture through the current thread's UI culture.
 */
using System.Globalization;
using System.Threading;
using ralmeVio.Data;
using ralmeVio.eResourceManager;
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    [Collection("web")]
    public class ResourceTests
    {
        private readonly WebHost host;

        public ResourceTests(WebHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// SiteId is static, so each call sets it again rather than relying on what an earlier test
        /// left.
        /// </summary>
        private static string InCulture(string culture)
        {
            ResourceProvider.SiteId = 1;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            return string.Join("|", syriVoResourceManager.GetTitleString("Welcome"), syriVoResourceManager.GetTitleString("Goodbye"),
                syriVoResourceManager.GetTypeSaleStringMultiple("Sale,Rent"), syriVoResourceManager.GetBusinessTypeStringMultiple("Shop"),
                syriVoResourceManager.GetString<ContactType>("Buyer"));
        }

        /// <summary>
        /// fr-CA falls back to fr, and es-MX has its own text. de has none, so the key "Welcome" is
        /// returned. "Goodbye" has no entry, and a comma list is translated item by item and joined
        /// with ", ".
        /// </summary>
        [Theory]
        [InlineData("fr", "Bienvenue")]
        [InlineData("fr-CA", "Bienvenue")]
        [InlineData("es-MX", "Bienvenido")]
        [InlineData("de", "Welcome")]
        public void StringsComeInTheCultureAskedThenTheNeutralOneElseAsTheKey(string culture, string welcome)
        {
            Assert.Equal(welcome + "|Goodbye|For sale, For rent|Shop|Buyer (client)", host.Get("http://127.0.0.1:8080/", InCulture, culture));
        }

        [Fact]
        public void StringsAreTheSitesOwn()
        {
            Assert.Equal("Hello", host.Get("http://127.0.0.1:8080/", () =>
            {
                // Site 2 has its own text for the same key.
                ResourceProvider.SiteId = 2;
                return syriVoResourceManager.GetTitleString("Welcome");
            }));
        }
    }
}
