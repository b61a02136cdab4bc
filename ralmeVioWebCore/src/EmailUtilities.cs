/*
 * Builds and sends site e-mail through SmtpClient and fetches the HTML wrapper used for message
 * bodies. The short SendEmail overloads merge a Bcc list from site settings and configuration,
 * then pass everything to the full overload. That overload chooses a From address and fills To, CC
 * and Bcc, or, when the RunningOnline app setting is not "1", redirects the whole message to the
 * GlobalEmailBcc address. It then normalises line breaks, attaches files and sends. EmailMainHtml
 * downloads a per-site template over HTTP and puts message and repeater content into its
 * placeholder comments, and IsValidEmail checks each caller-supplied address before a MailAddress
 * is built from it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

using ralmeVio.CMS;
using ralmeVio.CMS.Data.Entities;
using ralmeVio.DataCore;

namespace ralmeVio.Web.Core {
    public class EmailUtilities {
        /// <summary>
        /// Last-resort From address, used when the caller's From, the site's SendEmailTo setting
        /// and the site's webmaster address all fail IsValidEmail.
        /// </summary>
        private const string DEFAULT_EMAIL_FROM = "notifications@mailhost.example";

        /// <summary>
        /// Bcc is the site's GlobalEmailBcc setting joined by a comma to the app setting of the
        /// same name, or the app setting alone when the site value is empty; site value S and
        /// config value C give "S,C". A missing config value leaves a trailing comma, which the
        /// later split with RemoveEmptyEntries drops.
        /// </summary>
        public static void SendEmail(string From, string To, string Subject, string Body) {
            string strBcc = RewriteUrlHelper.SiteID.SiteSettings().Key("GlobalEmailBcc");

            strBcc = string.IsNullOrEmpty(strBcc) ? ConfigurationManager.AppSettings["GlobalEmailBcc"] : strBcc + "," + ConfigurationManager.AppSettings["GlobalEmailBcc"];

            SendEmail(From, To, null, strBcc, Subject, Body);
        }

        /// <summary>
        /// Same Bcc merge as the overload above, with the caller's Cc passed through unchanged.
        /// </summary>
        public static void SendEmail(string From, string To, string Cc, string Subject, string Body) {
            string strBcc = RewriteUrlHelper.SiteID.SiteSettings().Key("GlobalEmailBcc");

            strBcc = string.IsNullOrEmpty(strBcc) ? ConfigurationManager.AppSettings["GlobalEmailBcc"] : strBcc + "," + ConfigurationManager.AppSettings["GlobalEmailBcc"];

            SendEmail(From, To, Cc, strBcc, Subject, Body);
        }

        /// <summary>
        /// Sends without attachments, and the body goes out as HTML because isBodyHtml keeps its
        /// default.
        /// </summary>
        public static void SendEmail(string From, string To, string Cc, string Bcc, string Subject, string Body) {
            SendEmail(From, To, Cc, Bcc, Subject, Body, null);
        }

        /// <summary>
        /// Two addresses are equal when their Address strings match exactly, so display names are
        /// ignored and case matters; two nulls are equal, a single null is not.
        /// </summary>
        class CompareEmails : IEqualityComparer<MailAddress>{
 
            public bool Equals(MailAddress x, MailAddress y) {
                if (x == null && y == null) {
                    return true;
                }
                if (x == null || y == null) {
                    return false;
                }
                return x.Address == y.Address;
            }

            public int GetHashCode(MailAddress obj) {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Adds emailToAdd only if the address is not already in the message's To or CC. Because To
        /// is filled before CC, an address given in both ends up only in To. Bcc entries are added
        /// directly and skip this check.
        /// </summary>
        private static void AddEmailAddress(MailAddressCollection addTo, MailAddress emailToAdd, MailMessage verifyOver) {
            if (verifyOver.To.Contains(emailToAdd, new CompareEmails())) {
                return;
            }
            if (verifyOver.CC.Contains(emailToAdd, new CompareEmails())) {
                return;
            }
            addTo.Add(emailToAdd);
        }

        public static void SendEmail(string From, string To, string Cc, string Bcc, string Subject, string Body, List<AttachedFile> AttachedFiles, bool isBodyHtml = true) {
            MailMessage mMailMessage = new MailMessage();
            mMailMessage.IsBodyHtml = isBodyHtml;

            // When the caller's From fails validation, the code falls back in turn to the site's
            // SendEmailTo setting, the current site's webmaster address, then DEFAULT_EMAIL_FROM,
            // and sets no Reply-To on this path.
            if (!IsValidEmail(From)) {

                string fromEmail = RewriteUrlHelper.SiteID.SiteSettings().Key("SendEmailTo");
                if (!IsValidEmail(fromEmail)) {
                    string webMasterEmail = RewriteUrlHelper.CurrentSite.WebMasterEmail;
                    if (!IsValidEmail(webMasterEmail)) {
                        //Don't know the formEmail
                        mMailMessage.From = new MailAddress(DEFAULT_EMAIL_FROM);
                    }
                    else {
                        mMailMessage.From = new MailAddress(webMasterEmail);
                    }
                }
                else {
                    mMailMessage.From = new MailAddress(fromEmail);
                }
            }
            else {
                // A valid From is not the sending address: the message goes out from the
                // configured MailSender with display name "<From> via <MailSenderName>", and
                // replies go to From through the Reply-To list.
                mMailMessage.From = new MailAddress(ConfigurationManager.AppSettings["MailSender"], From + " via " + ConfigurationManager.AppSettings["MailSenderName"]);
                mMailMessage.ReplyToList.Add(new MailAddress(From));
            }

            mMailMessage.Sender = new MailAddress(ConfigurationManager.AppSettings["MailSender"],
                ConfigurationManager.AppSettings["MailSenderName"]);

            // The suffix is added even when From was invalid; a null From gives a subject ending
            // in " from ".
            mMailMessage.Subject = Subject + " from " + From;

            // Only the exact string "1" counts as online; a missing or different value takes the
            // offline branch.
            if (ConfigurationManager.AppSettings["RunningOnline"] == "1") // RunningOnline, RunningOnline=1 ==> running Online
            {
                if (!string.IsNullOrEmpty(To)) {
                    // Lists may mix commas and semicolons. Entries are trimmed and any that fail
                    // IsValidEmail are dropped without notice, so a list holding one valid
                    // address, one malformed entry and a trailing separator adds just the valid
                    // address.
                    string[] TempTo = To.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string strTo in TempTo) {
                        var trimTo = strTo.Trim();
                        if (IsValidEmail(trimTo)) {
                            AddEmailAddress(mMailMessage.To, new MailAddress(trimTo), mMailMessage);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(Cc)) {
                    string[] TempCc = Cc.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string strCc in TempCc) {
                        var trimCc = strCc.Trim();
                        if (IsValidEmail(trimCc)) {
                            AddEmailAddress(mMailMessage.CC, new MailAddress(trimCc), mMailMessage);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(Bcc)) {
                    string[] TempBcc = Bcc.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string strBcc in TempBcc) {
                        var trimBcc = strBcc.Trim();
                        if (IsValidEmail(trimBcc)) {
                            mMailMessage.Bcc.Add(new MailAddress(trimBcc));
                        }
                    }
                }
            }
            else // RunningOnline, RunningOnline=0 ==> running OffLine, message send to developer/demo account
            {
                // Offline, the configured GlobalEmailBcc address is the only recipient, and the
                // intended To, CC and Bcc lists are appended to the body as text. This
                // MailAddress, like From and Sender, is built before the try block, so a bad
                // setting throws without reaching ObjectDumper.Error.
                AddEmailAddress(mMailMessage.To, new MailAddress(ConfigurationManager.AppSettings["GlobalEmailBcc"]), mMailMessage);

                if (!string.IsNullOrEmpty(To)) {
                    Body += "<br/>Mailto: " + To + ";";
                }
                if (!string.IsNullOrEmpty(Cc)) {
                    Body += "<br/>MailCC: " + Cc + ";";
                }
                if (!string.IsNullOrEmpty(Bcc)) {
                    Body += "<br/>MailBCC: " + Bcc + ";";
                }
            }

            // All three <br> spellings become <br/> first, so the last Replace adds exactly one
            // newline after each; "a<br>b" becomes "a<br/>" + NewLine + "b". This also puts the
            // offline recipient lines on separate lines.
            Body = Body.Replace("<br>", "<br/>").Replace("<br />", "<br/>").Replace("<br/>", "<br/>" + Environment.NewLine);
            mMailMessage.Body = Body;

            if (AttachedFiles != null) {
                foreach (AttachedFile attachedFile in AttachedFiles) {
                    // A file with null BinaryContent is attached as an empty stream rather than
                    // skipped; disposing the message in finally also releases these attachments.
                    Attachment mMailAttachment = new Attachment(new MemoryStream(attachedFile.BinaryContent ?? new byte[0]), attachedFile.FileName, attachedFile.ContentType);
                    mMailMessage.Attachments.Add(mMailAttachment);
                }
            }

            try {
                // The parameterless SmtpClient reads host and credentials from the application's
                // mail configuration. A send failure is logged and then thrown again to the
                // caller.
                if (!string.IsNullOrEmpty(mMailMessage.From.Address)) {
                    SmtpClient smtpClient = new SmtpClient();
                    
                    smtpClient.Send(mMailMessage);                    
                    ObjectDumper.MonitorEmail("Email Sent", mMailMessage);
                }
            } catch (Exception ex) {                
                ObjectDumper.Error(ex);
                throw ex;
            } finally {
                mMailMessage.Dispose();
            }
        }

        public static string EmailMainHtml() {
            return EmailMainHtml(RewriterUrlUtil.GetFullBasePath(), null, null);
        }

        public static string EmailMainHtml(string message) {
            return EmailMainHtml(RewriterUrlUtil.GetFullBasePath(), message, null);
        }

        public static string EmailMainHtml(string message, string repeaterContent) {
           return EmailMainHtml(RewriterUrlUtil.GetFullBasePath(), message, repeaterContent);
        }

        public static string EmailMainHtml(string baseUrl, string message, string repeaterContent) {
            return EmailMainHtml(baseUrl, message, repeaterContent, RewriteUrlHelper.SiteID);
        }

        /// <summary>
        /// Returns an empty string for an empty baseUrl without making a request. Otherwise the
        /// template address is the trimmed baseUrl, "/", and the site's EmailTemplate path, or the
        /// trimmed baseUrl alone when providedFullAddress is true. The download is synchronous, and
        /// a failed request throws from DownloadData.
        /// </summary>
        public static string EmailMainHtml(string baseUrl, string message, string repeaterContent, int siteId,
            bool providedFullAddress = false) {
            if (string.IsNullOrEmpty(baseUrl)) {
                return string.Empty;
            }

            WebClient client = new WebClient();
            client.Headers.Add("User-Agent", "syriVoMedia-EmailMainHtml");
            string emailTemplateUrl = baseUrl.Trim();

            if (!providedFullAddress) {
                emailTemplateUrl = baseUrl.Trim() + "/" + RewriteUrlHelper.EmailTemplate(siteId);
            }

            Byte[] emailMessageContent = client.DownloadData(emailTemplateUrl);
            client.Dispose();
            // The response bytes are decoded as UTF-8 whatever charset the server reports.
            string emailMessageContentStr = Encoding.UTF8.GetString(emailMessageContent);

            // Each placeholder comment is replaced only when its argument is non-empty; otherwise
            // the comment stays in the returned HTML. Repeater content gets a leading line break.
            if (!string.IsNullOrEmpty(message)) {
                emailMessageContentStr = emailMessageContentStr.Replace("<!--MESSAGE-->", message);
            }

            if (!string.IsNullOrEmpty(repeaterContent)) {
                emailMessageContentStr = emailMessageContentStr.Replace("<!--REPEATERCONTENT-->", "<br/>" + repeaterContent);
            }

            if (!string.IsNullOrEmpty(emailMessageContentStr)) {
                return emailMessageContentStr;
            }

            return string.Empty;
        }

        /// <summary>
        /// The local part must be dot-separated runs without whitespace, brackets, commas,
        /// semicolons, colons, quotes or @, or else a quoted string. The domain must be a bracketed
        /// literal of four 1–3 digit groups, or labels of letters, digits and hyphens ending in a
        /// letters-only suffix of two or more, so a host without a dot fails.
        /// </summary>
        public static bool IsValidEmail(string emailAddress) {
            if (string.IsNullOrEmpty(emailAddress)) {
                return false;
            }
            Regex emailRegex = new Regex(@"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
            return emailRegex.IsMatch(emailAddress);
        }
    }
}
