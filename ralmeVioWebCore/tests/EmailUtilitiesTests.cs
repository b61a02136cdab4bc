using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    /// <summary>
    /// E-mail. Requests under /email/ send online and under /email/offline/ offline
    /// (site/email/web.config); the mail goes to the SMTP sink below.
    /// </summary>
    [Collection("web")]
    public class EmailUtilitiesTests
    {
        /// <summary>
        /// The site id is appended to these. The path alone chooses online or offline sending.
        /// </summary>
        private const string Online = "http://127.0.0.1:8080/email/send?SiteId=";
        private const string Offline = "http://127.0.0.1:8080/email/offline/send?SiteId=";
        /// <summary>
        /// Holds both markers that EmailMainHtml replaces. The non-ASCII "é" shows whether the
        /// download is decoded as UTF-8.
        /// </summary>
        private const string Template = "<p>Café <!--MESSAGE--></p><ul><!--REPEATERCONTENT--></ul>";

        /// <summary>
        /// Created once, when the class is first used. A second instance would fail to bind the
        /// same fixed port.
        /// </summary>
        private static readonly SmtpSink Sink = new SmtpSink(25251);
        /// <summary>
        /// Shared through the "web" collection. host.Get(url, code, arg) runs code with arg inside
        /// a request for url and returns its result.
        /// </summary>
        private readonly WebHost host;

        public EmailUtilitiesTests(WebHost host)
        {
            this.host = host;
        }

        [Fact]
        public void SendEmailDeliversTheMessage()
        {
            var mail = Send(Online + "1", from =>
            {
                var plan = new AttachedFile { FileName = "plan.txt", ContentType = "text/plain", FileStream = new MemoryStream(Encoding.ASCII.GetBytes("floor plan")) };
                EmailUtilities.SendEmail(from, "a@x.example, b@x.example; a@x.example", "b@x.example, c@x.example", "d@x.example",
                    "Viewing", "Hello<br>World", new List<AttachedFile> { plan });
                // The result is unused; only the captured mail is checked.
                return "";
            }, "client@home.example");

            Assert.Contains("From: \"client@home.example via Agency\" <notifications@agency.example>\r\n", mail);
            Assert.Contains("Sender: \"Agency\" <notifications@agency.example>\r\n", mail);
            Assert.Contains("Reply-To: client@home.example\r\n", mail);
            // The sink records RCPT lines before the DATA text, so the recipients lead the message
            // and "Date:" is its first header.
            Assert.StartsWith("RCPT TO:<a@x.example>\r\nRCPT TO:<b@x.example>\r\nRCPT TO:<c@x.example>\r\nRCPT TO:<d@x.example>\r\nDate:", mail);
            Assert.Contains("To: a@x.example, b@x.example\r\n", mail);
            Assert.Contains("Cc: c@x.example\r\n", mail);
            Assert.Contains("Subject: Viewing from client@home.example\r\n", mail);
            // The HTML line break comes out as "<br/>" followed by CRLF in the decoded body.
            Assert.Contains("Hello<br/>\r\nWorld", mail);
            Assert.Contains("filename=plan.txt", mail);
            Assert.Contains("floor plan", mail);
        }

        /// <summary>
        /// With an empty, malformed or null sender, site 3 takes its SendEmailTo address, site 1
        /// its webmaster, and site 2 the default notifications address. No Reply-To is written in
        /// any of these cases.
        /// </summary>
        [Theory]
        [InlineData(3, "", "office@agency.example")]
        [InlineData(1, "not an address", "webmaster@agency.example")]
        [InlineData(2, null, "notifications@mailhost.example")]
        public void InvalidFromFallsBackToSendEmailToThenWebmasterThenDefault(int siteId, string from, string expected)
        {
            var mail = Send(Online + siteId, f =>
            {
                EmailUtilities.SendEmail(f, "a@x.example", "Viewing", "Hello");
                return "";
            }, from);

            Assert.Contains("From: " + expected + "\r\n", mail);
            Assert.DoesNotContain("Reply-To:", mail);
        }

        [Theory]
        [InlineData(1, "archive@agency.example,developer@agency.example")]
        [InlineData(2, "developer@agency.example")]
        public void OfflineSendsToGlobalBccWithTheRecipientsAndJoinedBccInTheBody(int siteId, string bcc)
        {
            var mail = Send(Offline + siteId, from =>
            {
                EmailUtilities.SendEmail(from, "a@x.example", "c@x.example", "Viewing", "Hello");
                return "";
            }, "client@home.example");

            Assert.StartsWith("RCPT TO:<developer@agency.example>\r\nDate:", mail);
            Assert.Contains("To: developer@agency.example\r\n", mail);
            Assert.Contains("Hello<br/>\r\nMailto: a@x.example;<br/>\r\nMailCC: c@x.example;<br/>\r\nMailBCC: " + bcc + ";", mail);
        }

        /// <summary>
        /// Forms 0 and 2 fetch the site's e-mail template page (PageId 6), form 0 below the given
        /// base URL and form 2 with no base URL at all. Form 1 fetches the full URL it is given.
        /// </summary>
        [Theory]
        [InlineData(0, "/Default.aspx?SiteId=1&PageId=6")]
        [InlineData(1, "/template.html")]
        [InlineData(2, "/Default.aspx?SiteId=1&PageId=6")]
        public void EmailMainHtmlFillsTheDownloadedTemplate(int form, string asked)
        {
            // Indexing an array of lambdas picks the overload under test for this case.
            var code = new Func<string, string>[]
            {
                b => EmailUtilities.EmailMainHtml(b, "Hello", "<li>1</li>"),
                b => EmailUtilities.EmailMainHtml(b + "/template.html", "Hello", "<li>1</li>", 1, true),
                b => EmailUtilities.EmailMainHtml("Hello", "<li>1</li>"),
            }[form];
            string requested;
            // The request goes to the listener's own host and port, so form 2 still reaches the
            // listener.
            var html = WithTemplate("/email/send?SiteId=1", code, out requested);

            Assert.Equal(asked, requested);
            // MESSAGE takes "Hello", and REPEATERCONTENT takes "<br/>" followed by the items.
            // "Café" surviving shows UTF-8 decoding.
            Assert.Equal("<p>Café Hello</p><ul><br/><li>1</li></ul>", html);
        }

        [Fact]
        public void EmailMainHtmlWithAnEmptyBaseUrlIsEmpty()
        {
            // Nothing is requested here; the result is an empty string.
            Assert.Equal("", EmailUtilities.EmailMainHtml("", "Hello", "<li>1</li>"));
        }

        /// <summary>
        /// A quoted local part and a bracketed IP domain are accepted. Null, empty, no "@", a
        /// domain without a dot, a space, ".." and a one-letter top-level domain are refused.
        /// </summary>
        [Theory]
        [InlineData("a@agency.example", true)]
        [InlineData("first.last-1@mail.agency.co", true)]
        [InlineData("\"Jane Doe\"@agency.example", true)]
        [InlineData("jane@[10.0.0.1]", true)]
        [InlineData(null, false)]
        [InlineData("", false)]
        [InlineData("jane", false)]
        [InlineData("jane@agency", false)]
        [InlineData("jane doe@agency.example", false)]
        [InlineData("jane..doe@agency.example", false)]
        [InlineData("jane@agency.e", false)]
        public void IsValidEmailAcceptsAndRefuses(string address, bool valid)
        {
            Assert.Equal(valid, EmailUtilities.IsValidEmail(address));
        }

        /// <summary>
        /// Runs the sending code and gives the one message it sent (its recipients, then its
        /// text), base64 parts decoded.
        /// </summary>
        private string Send(string url, Func<string, string> code, string from)
        {
            // The sink is shared and static, so mail left from an earlier test would break Single.
            Sink.Messages.Clear();
            host.Get(url, code, from);
            // The lookbehind finds a "base64" header line, any further header lines and the blank
            // line. The lazy match then takes base64 text up to a blank line, a boundary line or
            // the end. FromBase64String ignores the CRLFs inside it.
            return Regex.Replace(Sink.Messages.Single(), @"(?<=base64\r\n(?:[^\r\n]+\r\n)*\r\n)[A-Za-z0-9+/=\r\n]+?(?=\r\n\r\n|\r\n--|\r\n$|$)",
                m => Encoding.UTF8.GetString(Convert.FromBase64String(m.Value)));
        }

        /// <summary>
        /// Serves the template once from a listener on 127.0.0.1 while the code (given the
        /// listener's base URL) runs in a request for path on that listener's host and port;
        /// gives the code's result and the address it asked for.
        /// </summary>
        private string WithTemplate(string path, Func<string, string> code, out string asked)
        {
            // Binding to port 0 lets the OS pick a free port. It is read and released straight
            // away, so HttpListener can claim it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // Accepts exactly one request. The continuation answers with the template and
                // yields the raw path and query that was asked for.
                var served = listener.GetContextAsync().ContinueWith(t =>
                {
                    var body = Encoding.UTF8.GetBytes(Template);
                    t.Result.Response.ContentType = "text/html; charset=utf-8";
                    t.Result.Response.OutputStream.Write(body, 0, body.Length);
                    t.Result.Response.Close();
                    return t.Result.Request.RawUrl;
                });
                // The base URL goes to the code as its argument, and the request itself runs on
                // the same host and port.
                var result = host.Get("http://127.0.0.1:" + port + path, code, "http://127.0.0.1:" + port);
                // Waits at most ten seconds. If no request came, asked is null and the caller's
                // assertion fails instead of hanging.
                asked = served.Wait(TimeSpan.FromSeconds(10)) ? served.Result : null;
                return result;
            }
        }

        /// <summary>
        /// A minimal SMTP server on 127.0.0.1 that keeps each message's RCPT TO lines and text.
        /// </summary>
        private sealed class SmtpSink
        {
            /// <summary>
            /// Filled by the accept thread; tests read it and clear it.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            public SmtpSink(int port)
            {
                var listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                // The thread is a background thread so it does not keep the test process alive. It
                // serves one connection at a time, forever.
                new Thread(() =>
                {
                    while (true)
                        using (var client = listener.AcceptTcpClient())
                            Serve(client.GetStream());
                }) { IsBackground = true }.Start();
            }

            private void Serve(Stream stream)
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                // SMTP replies need CRLF line ends. AutoFlush sends each reply before the next
                // read blocks.
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                var message = new StringBuilder();
                writer.WriteLine("220 sink");
                // Ends at QUIT or when the client closes the stream.
                for (var line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                {
                    // Only recipient commands are kept; MAIL FROM and EHLO are answered but not
                    // recorded.
                    if (line.StartsWith("RCPT"))
                        message.Append(line).Append("\r\n");
                    if (line.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        // Everything up to the lone "." line is the message text, headers
                        // included.
                        for (line = reader.ReadLine(); line != "."; line = reader.ReadLine())
                            message.Append(line).Append("\r\n");
                        // Clearing lets a second transaction on the same connection start a new
                        // message.
                        Messages.Add(message.ToString());
                        message.Clear();
                    }
                    // Every command other than QUIT gets "250 ok", including the end of DATA.
                    writer.WriteLine("250 ok");
                }
                writer.WriteLine("221 bye");
            }
        }
    }
}
