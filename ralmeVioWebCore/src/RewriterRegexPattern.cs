/*
 * Shared compiled regular expressions for taking apart page URLs and spotting links, forms,
 * images, styles, scripts, static files and non-HTTP URL schemes in HTML. All members are static
 * readonly fields, so the struct carries no instance state and the patterns are built once.
 */
using System.Text.RegularExpressions;

namespace ralmeVio.Web.Core
{
    /// <summary>
    /// Holds only static patterns; instances carry no data.
    /// </summary>
    public struct RewriterRegexPattern
    {
        private const RegexOptions Compiled = RegexOptions.Compiled;
        private const RegexOptions CompiledIgnoreCase = RegexOptions.Compiled | RegexOptions.IgnoreCase;

        /// <summary>
        ///   http pattern
        /// </summary>
        public static readonly Regex SesUrlPattern = new Regex(@"([\/].[^\/]*.aspx)(.*)", Compiled);

        /// <summary>
        ///   query string pattern
        /// </summary>
        public static readonly Regex QueryStringPattern = new Regex(@"(.[^\?]*)\?(.*)", CompiledIgnoreCase);

        /// <summary>
        ///   href pattern
        /// </summary>
        public static readonly Regex HrefPattern = new Regex("<(a|link|img|script|input|iframe).[^>]*(href|src|action)=(\"|'|)(.[^\"']*)(\"|'|)[^>]*>",
          Compiled);

        /// <summary>
        /// Same group layout as HrefPattern, limited to form tags and their action attribute.
        /// </summary>
        public static readonly Regex FormPattern = new Regex("<(form).[^>]*(action)=(\"|'|)(.[^\"']*)(\"|'|)[^>]*>",
          Compiled);

        /// <summary>
        /// Matches img tags whose src starts with a quote followed by "+".
        /// </summary>
        public static readonly Regex OverlibImg = new Regex("<img.*?src=('|\")\\+.*?('|\").*>", Compiled);

        public static readonly Regex ImgPattern = new Regex(@"<img.[^>]*>", Compiled);

        /// <summary>
        /// Not anchored, so the extension may appear anywhere, e.g. "/img/logo.png?v=2" matches.
        /// </summary>
        public static readonly Regex StaticFilePattern = new Regex(@"[^.]+[.](jpg|jpeg|bmp|gif|png|webp|svg|axd|swf|ashx|zip|rar|css|js|map|woff|woff2|ttf|eot|otf|pdf|mp4|webm)", CompiledIgnoreCase);

        /// <summary>
        /// Anchored at the end, so only paths ending in ".ico" match.
        /// </summary>
        public static readonly Regex IcoFilePattern = new Regex(@"[^.]+[.](ico)$", CompiledIgnoreCase);

        /// <summary>
        ///   css pattern
        /// </summary>
        public static readonly Regex CssPattern = new Regex("<link.[^>]*rel=(\"|'|)stylesheet(\"|'|).[^>]*>", Compiled);

        /// <summary>
        /// Matches stylesheet links only when "App_Themes" appears before the rel attribute.
        /// </summary>
        public static readonly Regex ThemeCssPattern = new Regex("<link.[^>]*App_Themes.[^>]*rel=(\"|'|)stylesheet(\"|'|).[^>]*>", Compiled);

        public static readonly Regex ThemeImgPattern = new Regex("<img.*?src=('|\").*App_Themes.*('|\").*>", Compiled);

        //javascript (external)
        public static readonly Regex ScriptPattern = new Regex("<script.[^>]*src=.[^>]*>", Compiled);

        //.aspx
        public static readonly Regex AspxPattern = new Regex(@"\.aspx", Compiled);

        //^http<s>
        public static readonly Regex HttpProtocolPattern = new Regex(@"^http[s]*://", Compiled);

        //^/
        public static readonly Regex AbsolutePathPattern = new Regex(@"^[\/]", Compiled);

        //.*/.*\.aspx.*
        public static readonly Regex CurrentPathPattern = new Regex(@"(.*[\/]).*\.aspx.*", Compiled);

        public static readonly Regex JavascriptHtmlStatementPattern = new Regex(@"^javascript:", Compiled);

        public static readonly Regex MailToPattern = new Regex(@"^mailto:", Compiled);

        public static readonly Regex TelPattern = new Regex(@"^tel:", Compiled);

        public static readonly Regex FTPPattern = new Regex(@"^ftp://", Compiled);

        public static readonly Regex AnchorPattern = new Regex(@"^#", Compiled);
    }
}
