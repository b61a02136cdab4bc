using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    [Collection("web")]
    public class BasePathTests
    {
        private readonly WebHost host;

        public BasePathTests(WebHost host)
        {
            this.host = host;
        }

        [Fact]
        public void FullBasePathComesFromTheRequest()
        {
            Assert.Equal("http://127.0.0.1:8080", host.Get("http://127.0.0.1:8080/homes?x=1", () => RewriterUrlUtil.GetFullBasePath()));
        }
    }
}
