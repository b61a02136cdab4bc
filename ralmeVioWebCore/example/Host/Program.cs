/*
 * Hosts an ASP.NET site under Mono on a loopback HttpListener. Main creates a SiteHost inside the
 * site's own application domain, then loops: each request is copied into a serializable
 * RequestMessage, passed across the domain boundary to SiteHost.Process, and the returned
 * ResponseMessage is written back to the listener. Inside the site domain, ListenerWorkerRequest
 * feeds the message to HttpRuntime and collects status, headers and body. WaitForResponse blocks
 * until the runtime calls EndOfRequest, the one signal the two sides share. Requests are handled
 * one at a time on the main thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace ralmeVio.Web.Core.Example {
    /// <summary>
    /// Serves the example site on 127.0.0.1 at the given port: an HttpListener loop hands each
    /// request to Mono's ASP.NET runtime, in the site's own application domain.
    /// Usage: mono ralmeVio.Web.Core.Example.Host.exe PORT [SITE_DIRECTORY]
    /// </summary>
    public static class Program {
        public static int Main(string[] args) {
            int port;
            // A missing or non-numeric port prints usage and exits with code 2.
            if (args.Length < 1 || !int.TryParse(args[0], out port)) {
                Console.Error.WriteLine("usage: mono ralmeVio.Web.Core.Example.Host.exe PORT [SITE_DIRECTORY]");
                return 2;
            }
            // The host is built into the site's bin/, so the site is the folder above by default.
            string siteDirectory = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            // ApplicationHost creates a new application domain rooted at virtual path "/" over
            // siteDirectory and returns a proxy to the SiteHost created there.
            var site = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", siteDirectory);

            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("Serving {0} at http://127.0.0.1:{1}/", siteDirectory, port);

            // GetContext blocks until a request arrives. A request that throws is logged and its
            // connection aborted, and the loop keeps serving.
            while (true) {
                HttpListenerContext context = listener.GetContext();
                try {
                    Serve(site, context);
                } catch (Exception ex) {
                    Console.Error.WriteLine(ex);
                    context.Response.Abort();
                }
            }
        }

        private static void Serve(SiteHost site, HttpListenerContext context) {
            HttpListenerRequest request = context.Request;
            // Only plain values go into the message, because it is serialized by value into the
            // site's domain.
            var message = new RequestMessage {
                Verb = request.HttpMethod,
                RawUrl = request.RawUrl,
                HttpVersion = "HTTP/" + request.ProtocolVersion,
                ServerName = request.Url.Host,
                LocalAddress = request.LocalEndPoint.Address.ToString(),
                LocalPort = request.LocalEndPoint.Port,
                RemoteAddress = request.RemoteEndPoint.Address.ToString(),
                RemotePort = request.RemoteEndPoint.Port
            };
            // Headers travel as [name, value] pairs. A header sent several times arrives as one
            // comma-joined value from the NameValueCollection indexer.
            foreach (string name in request.Headers.AllKeys) {
                message.Headers.Add(new[] { name, request.Headers[name] });
            }
            // The whole request body is buffered before processing, which is what lets the worker
            // report the body as entirely preloaded.
            using (var body = new MemoryStream()) {
                request.InputStream.CopyTo(body);
                message.Body = body.ToArray();
            }

            ResponseMessage reply = site.Process(message);

            HttpListenerResponse response = context.Response;
            response.StatusCode = reply.Status;
            response.StatusDescription = reply.StatusDescription;
            foreach (string[] header in reply.Headers) {
                // Length, transfer-encoding and connection headers from the site are dropped;
                // HttpListener manages those itself, and the length is set from the body below.
                // Content-Type and Location go through their dedicated response properties, and
                // all other headers are appended as they are.
                switch (header[0].ToLowerInvariant()) {
                    case "content-length":
                    case "transfer-encoding":
                    case "connection":
                    case "keep-alive":
                        break;
                    case "content-type":
                        response.ContentType = header[1];
                        break;
                    case "location":
                        response.RedirectLocation = header[1];
                        break;
                    default:
                        response.AppendHeader(header[0], header[1]);
                        break;
                }
            }
            response.ContentLength64 = reply.Body.Length;
            response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            // Close sends the response and ends this request's exchange.
            response.Close();
        }
    }

    /// <summary>
    /// Carries the listener's view of one request into the site's application domain.
    /// </summary>
    [Serializable]
    public class RequestMessage {
        public string Verb;
        public string RawUrl;
        public string HttpVersion;
        public string ServerName;
        public string LocalAddress;
        public int LocalPort;
        public string RemoteAddress;
        public int RemotePort;
        public List<string[]> Headers = new List<string[]>();
        public byte[] Body;
    }

    [Serializable]
    public class ResponseMessage {
        /// <summary>
        /// Defaults stand if the runtime never calls SendStatus.
        /// </summary>
        public int Status = 200;
        public string StatusDescription = "OK";
        public List<string[]> Headers = new List<string[]>();
        public byte[] Body;
    }

    /// <summary>Lives in the site's application domain and runs requests there.</summary>
    public class SiteHost : MarshalByRefObject {
        /// <summary>
        /// A null lease means the remoting proxy held by Main never expires between requests.
        /// </summary>
        public override object InitializeLifetimeService() {
            return null;
        }

        public ResponseMessage Process(RequestMessage request) {
            // ProcessRequest may finish the request on another thread. WaitForResponse holds this
            // call until EndOfRequest fires, so the reply is complete when returned.
            var worker = new ListenerWorkerRequest(request);
            HttpRuntime.ProcessRequest(worker);
            return worker.WaitForResponse();
        }
    }

    /// <summary>
    /// A SimpleWorkerRequest that gives the runtime the listener's real server name, port, raw
    /// URL, headers and body, and keeps the response's status, headers and body.
    /// </summary>
    public class ListenerWorkerRequest : SimpleWorkerRequest {
        private readonly RequestMessage request;
        private readonly ResponseMessage response = new ResponseMessage();
        private readonly MemoryStream body = new MemoryStream();
        private readonly ManualResetEvent ended = new ManualResetEvent(false);
        private readonly string path;
        private readonly string filePath;
        private readonly string pathInfo;
        private readonly string query;

        /// <summary>
        /// The base class gets the path without its leading slash plus the query. Its TextWriter is
        /// null because output is captured by the Send overrides below.
        /// </summary>
        public ListenerWorkerRequest(RequestMessage request)
            : base(PagePart(request.RawUrl), QueryPart(request.RawUrl), TextWriter.Null) {
            this.request = request;
            path = PathPart(request.RawUrl);
            query = QueryPart(request.RawUrl);
            // The file path ends at the first segment with an extension that more segments follow
            // ("/a.aspx/more"); any other path, such as an SEO address, is all file path.
            int dot = path.IndexOf('.');
            // For "/b/c.aspx/d/e", dot is 4 and the next slash is 9, so filePath is "/b/c.aspx"
            // and pathInfo is "/d/e". A path with no dot keeps the whole path as filePath.
            int slash = dot < 0 ? -1 : path.IndexOf('/', dot);
            filePath = slash < 0 ? path : path.Substring(0, slash);
            pathInfo = slash < 0 ? string.Empty : path.Substring(slash);
        }

        /// <summary>
        /// Only the part before the first '?' is URL-decoded, and UrlDecode also turns '+' into a
        /// space. For example, "/a%20b.aspx?x=1" gives "/a b.aspx".
        /// </summary>
        private static string PathPart(string rawUrl) {
            int mark = rawUrl.IndexOf('?');
            return HttpUtility.UrlDecode(mark < 0 ? rawUrl : rawUrl.Substring(0, mark));
        }

        private static string PagePart(string rawUrl) {
            return PathPart(rawUrl).TrimStart('/');
        }

        /// <summary>
        /// The query string is returned still encoded, without the '?'.
        /// </summary>
        private static string QueryPart(string rawUrl) {
            int mark = rawUrl.IndexOf('?');
            return mark < 0 ? string.Empty : rawUrl.Substring(mark + 1);
        }

        /// <summary>
        /// Blocks until EndOfRequest, then snapshots everything written to body.
        /// </summary>
        public ResponseMessage WaitForResponse() {
            ended.WaitOne();
            response.Body = body.ToArray();
            return response;
        }

        public override string GetHttpVerbName() { return request.Verb; }
        public override string GetHttpVersion() { return request.HttpVersion; }
        public override string GetRawUrl() { return request.RawUrl; }
        public override string GetUriPath() { return path; }
        public override string GetFilePath() { return filePath; }
        public override string GetPathInfo() { return pathInfo; }
        public override string GetQueryString() { return query; }
        public override string GetServerName() { return request.ServerName; }
        public override string GetLocalAddress() { return request.LocalAddress; }
        public override int GetLocalPort() { return request.LocalPort; }
        public override string GetRemoteAddress() { return request.RemoteAddress; }
        public override int GetRemotePort() { return request.RemotePort; }

        /// <summary>
        /// The runtime's header index is turned into its name and searched like any other header.
        /// </summary>
        public override string GetKnownRequestHeader(int index) {
            return FindHeader(GetKnownRequestHeaderName(index));
        }

        public override string GetUnknownRequestHeader(string name) {
            return FindHeader(name);
        }

        /// <summary>
        /// Unknown headers are those whose name has no known-header index.
        /// </summary>
        public override string[][] GetUnknownRequestHeaders() {
            var unknown = new List<string[]>();
            foreach (string[] header in request.Headers) {
                if (GetKnownRequestHeaderIndex(header[0]) < 0) {
                    unknown.Add(header);
                }
            }
            return unknown.ToArray();
        }

        /// <summary>
        /// The first name match, ignoring case, wins; null means absent.
        /// </summary>
        private string FindHeader(string name) {
            foreach (string[] header in request.Headers) {
                if (string.Equals(header[0], name, StringComparison.OrdinalIgnoreCase)) {
                    return header[1];
                }
            }
            return null;
        }

        /// <summary>
        /// The runtime gets the whole body here and is told no more remains to read.
        /// </summary>
        public override byte[] GetPreloadedEntityBody() { return request.Body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }

        public override void SendStatus(int statusCode, string statusDescription) {
            response.Status = statusCode;
            response.StatusDescription = statusDescription;
        }

        /// <summary>
        /// Known headers are stored by name, so Serve handles both kinds of header the same way.
        /// </summary>
        public override void SendKnownResponseHeader(int index, string value) {
            response.Headers.Add(new[] { GetKnownResponseHeaderName(index), value });
        }

        public override void SendUnknownResponseHeader(string name, string value) {
            response.Headers.Add(new[] { name, value });
        }

        public override void SendResponseFromMemory(byte[] data, int length) {
            body.Write(data, 0, length);
        }

        /// <summary>
        /// A negative length means from offset to the end of the file. Only the byte count Read
        /// reports is written.
        /// </summary>
        public override void SendResponseFromFile(string filename, long offset, long length) {
            using (var file = File.OpenRead(filename)) {
                file.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[length < 0 ? file.Length - offset : length];
                int read = file.Read(buffer, 0, buffer.Length);
                body.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// Releases WaitForResponse on the thread waiting in Process.
        /// </summary>
        public override void EndOfRequest() {
            ended.Set();
        }
    }
}
