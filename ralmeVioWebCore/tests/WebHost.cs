using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    /// <summary>
    /// Hosts the tests' own site (tests/site: web.config, App_Data) in Mono's ASP.NET runtime and
    /// runs test code inside real requests. One host serves the "web" collection: a test class
    /// takes it with [Collection("web")] and a WebHost constructor argument. The code must be a
    /// lambda that captures nothing (or a static method), so it can cross into the site's domain;
    /// it gets its input through the string argument. Its exceptions are thrown again here.
    /// "{AppRoot}" in web.config is replaced by the site's folder.
    /// </summary>
    public sealed class WebHost : IDisposable
    {
        private readonly SiteDomain site;

        public string AppRoot { get; private set; }

        public WebHost()
        {
            var testBin = Path.GetDirectoryName(new Uri(typeof(WebHost).Assembly.CodeBase).LocalPath);
            AppRoot = Path.Combine(Path.GetTempPath(), "ralmeVioWebCore.Tests." + Guid.NewGuid().ToString("N"));
            CopyFolder(Path.Combine(testBin, "site"), AppRoot);
            var webConfig = Path.Combine(AppRoot, "web.config");
            File.WriteAllText(webConfig, File.ReadAllText(webConfig).Replace("{AppRoot}", AppRoot));
            Directory.CreateDirectory(Path.Combine(AppRoot, "bin"));
            foreach (var dll in Directory.GetFiles(testBin, "*.dll"))
                File.Copy(dll, Path.Combine(AppRoot, "bin", Path.GetFileName(dll)));
            site = (SiteDomain)ApplicationHost.CreateApplicationHost(typeof(SiteDomain), "/", AppRoot);
        }

        /// <summary>
        /// Runs code in a request for url (e.g. "http://127.0.0.1:8080/some/url?x=1") and gives
        /// its result.
        /// </summary>
        public string Get(string url, Func<string> code)
        {
            return site.Run(url, code, new object[0]);
        }

        public string Get(string url, Func<string, string> code, string arg)
        {
            return site.Run(url, code, new object[] { arg });
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (var folder in Directory.GetDirectories(from))
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
        }

        public void Dispose()
        {
            site.Unload();
            try { Directory.Delete(AppRoot, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("web")]
    public class WebCollection : ICollectionFixture<WebHost>
    {
    }

    /// <summary>
    /// The host's side inside the site's application domain.
    /// </summary>
    public class SiteDomain : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string Run(string url, Delegate code, object[] args)
        {
            var request = new TestRequest(new Uri(url), code, args);
            HttpRuntime.ProcessRequest(request);
            if (!request.Done.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("The request for " + url + " did not end.");
            if (request.Error != null)
                throw request.Error;
            if (!request.Ran)
                throw new InvalidOperationException("The request for " + url + " ended before the code ran:" + request.Output);
            return request.Result;
        }

        public void Unload()
        {
            HttpRuntime.UnloadAppDomain();
        }
    }

    /// <summary>
    /// A request with the real server name, port and raw URL, carrying the code to run.
    /// </summary>
    public class TestRequest : SimpleWorkerRequest
    {
        private readonly Uri uri;
        private readonly Delegate code;
        private readonly object[] args;
        public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
        public string Result;
        public Exception Error;
        public bool Ran;

        public TestRequest(Uri uri, Delegate code, object[] args)
            : this(uri, code, args, new StringWriter())
        {
        }

        private TestRequest(Uri uri, Delegate code, object[] args, StringWriter output)
            : base(uri.AbsolutePath.TrimStart('/'), uri.Query.TrimStart('?'), output)
        {
            this.output = output;
            this.uri = uri;
            this.code = code;
            this.args = args;
        }

        private readonly StringWriter output;

        public string Output { get { return output.ToString(); } }

        public void RunCode()
        {
            Ran = true;
            try
            {
                Result = (string)code.DynamicInvoke(args);
            }
            catch (TargetInvocationException ex)
            {
                Error = ex.InnerException;
            }
        }

        public override string GetServerName() { return uri.Host; }
        public override int GetLocalPort() { return uri.Port; }
        public override bool IsSecure() { return uri.Scheme == Uri.UriSchemeHttps; }
        public override string GetRawUrl() { return uri.PathAndQuery; }
        public override string GetUriPath() { return uri.AbsolutePath; }
        public override string GetFilePath() { return uri.AbsolutePath; }
        public override string GetPathInfo() { return ""; }
        public override string GetQueryString() { return uri.Query.TrimStart('?'); }

        public override string GetKnownRequestHeader(int index)
        {
            return index == HeaderHost ? uri.Authority : base.GetKnownRequestHeader(index);
        }

        public override void EndOfRequest()
        {
            base.EndOfRequest();
            Done.Set();
        }
    }

    /// <summary>
    /// Runs the request's code at the start of the request and ends the request there.
    /// </summary>
    public class RunCodeModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.BeginRequest += (sender, e) =>
            {
                var request = ((IServiceProvider)HttpContext.Current).GetService(typeof(HttpWorkerRequest)) as TestRequest;
                if (request == null)
                    return;
                request.RunCode();
                application.CompleteRequest();
            };
        }

        public void Dispose()
        {
        }
    }
}
