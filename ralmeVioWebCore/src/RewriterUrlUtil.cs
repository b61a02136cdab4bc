/*
 * Converts request paths in both directions between search-friendly text and the query-string URLs
 * that the server pages read. FromSeoUrl splits a raw request URL into path and query and finds
 * the site from the host alias. It then resolves a page id from the longest matching page alias
 * and turns each remaining path segment into a key=value pair, using static folder rules,
 * key_value segments or regex rules. ToSeoUrl reads SiteId first, replaces PageId with the page
 * alias and turns other pairs into path segments through the same rules, leaving unmatched pairs
 * as a query string or a stored QS record. The rule, static-rule and static-file lists are parsed
 * from the XML file named by the RewriteRulesLocation app setting and fetched through a cache
 * under one shared token. The remaining members build base paths from HttpContext.Current and
 * create script and stylesheet tags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.Linq;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;
using ralmeVio.CMS;
using ralmeVio.CMS.Data;
using ralmeVio.CMS.Data.Entities;
using ralmeVio.Data.Entities;
using ralmeVio.DataCore;
using ralmeVio.eResourceManager;

namespace ralmeVio.Web.Core
{
    /// <summary>
    /// This utility class provides methods for URL rewriting a
    /// given query and setting up rewrite rules.
    /// </summary>
    public class RewriterUrlUtil
    {
        #region <Fields>

        /// <summary>
        /// FromSeoUrl tests these as substrings of the upper-cased request path, so they must stay
        /// upper case, and a path that contains the text anywhere, not only as a folder name, takes
        /// the matching branch.
        /// </summary>
        public static string ADMINISTRATION_FOLDER = "ADMINISTRATION";
        public static string WEBSITESADMIN_FOLDER = "WEBSITESADMIN";
        public static string SITE_DEFAULT_ADMINPAGE = "&PageId=26";
        public static string SITE_LOGIN_PAGE = "LOGIN.ASPX";
        #endregion

        #region <Internal Classes>
        /// <summary>
        /// This private class represents a value used in a rule
        /// </summary>
        private class RuleValue
        {
            #region <Fields>
            /// <summary>
            /// When true, the read pattern, the write pattern and the dictionary entries come from
            /// Aux data for the site and auxType, and the XML text in values is not used for
            /// matching.
            /// </summary>
            public bool useFunction;
            public string values;
            public string toSeoRule;
            /// <summary>
            /// Selects the Aux data set and also the CustomRuleRewrite element whose AuxType
            /// attribute equals it, so custom dictionary entries are found even when useFunction is
            /// false.
            /// </summary>
            public int auxType;
            #endregion

            #region <Constructors>
            /// <summary>
            /// The explicit bool and int casts on XAttribute throw when UseFunction or AuxType is
            /// missing from the Values element, while the string cast leaves toSeoRule null, which
            /// ToSeoRuleValues treats as "use values".
            /// </summary>
            public RuleValue(XElement element)
                : this((bool)element.Attribute("UseFunction"), (int)element.Attribute("AuxType"), element.Value, (string)element.Attribute("toSeoRule"))
            { }

            public RuleValue(bool useFunction, int auxType, string values, string toSeoRule)
            {
                this.useFunction = useFunction;
                this.auxType = auxType;
                this.values = values;
                this.toSeoRule = toSeoRule;
            }

            #endregion

            #region <Properties>
            /// <summary>
            /// Get if use Function
            /// </summary>
            public bool UseFunction
            {
                get { return useFunction; }
            }
            /// <summary>
            /// Get Values
            /// </summary>
            public string Values(int siteId)
            {
                // Returns the read pattern, which FromSeoUrl and DecodeRule test against a path
                // segment.
                if (UseFunction)
                {
                    return Data.Entities.Aux.RewriteExpressionFromAux(siteId, auxType);
                }
                else
                {
                    return this.values;
                }
            }

            /// <summary>
            /// Returns the write pattern, which ToSeoUrl tests against a query value; without a
            /// toSeoRule attribute it is the same text as the read pattern.
            /// </summary>
            public string ToSeoRuleValues(int siteId)
            {
                if (UseFunction)
                {
                    return Data.Entities.Aux.RewriteExpressionFromAux(siteId, auxType);
                }
                else
                {
                    return this.toSeoRule ?? this.values;
                }
            }

            /// <summary>
            /// Maps lower-cased stored values to path text for writing. Aux entries are added first
            /// and custom entries only for keys not already present, so with an Aux entry
            /// "5"-&gt;"north" and a custom entry "5"-&gt;"n", the result keeps "north". When
            /// useFunction is false only the custom entries remain.
            /// </summary>
            public Dictionary<string, string> RewriteDictionary(int siteId)
            {
                var retVal = new Dictionary<string, string>();
                if (UseFunction)
                    retVal = Data.Entities.Aux.RewriteDictionaryFromAux(auxType, siteId);

                foreach (var kvp in CustomRulesRewrite(auxType))
                {
                    if (!retVal.ContainsKey(kvp.Key)) retVal.Add(kvp.Key, kvp.Value);
                }

                return retVal;
            }

            /// <summary>
            /// The reverse of RewriteDictionary: lower-cased path text maps to the stored value,
            /// with Aux entries again winning over custom entries that share a key.
            /// </summary>
            public Dictionary<string, string> DecodeDictionary(int siteId)
            {
                var retVal = new Dictionary<string, string>();
                if (UseFunction)
                    retVal = Data.Entities.Aux.DecodeDictionaryFromAux(auxType, siteId);

                foreach (var kvp in CustomRulesDecode(auxType))
                {
                    if (!retVal.ContainsKey(kvp.Key)) retVal.Add(kvp.Key, kvp.Value);
                }

                return retVal;
            }

            public int AuxType { get { return auxType; } }
            #endregion
        }
        /// <summary>
        /// Pairs a query-string key with its value patterns. When UseKey is set the path segment
        /// stands for the key alone: DecodeRule yields "Key=True" and RewriteRule yields the key
        /// itself instead of the value.
        /// </summary>
        private class Rule
        {
            #region <Constructors>
            public Rule(string key, RuleValue values, bool useKey)
            {
                Key = key;
                RuleValue = values;
                UseKey = useKey;
            }
            #endregion

            #region <Properties>
            public string Key { get; private set; }
            public RuleValue RuleValue { get; private set; }
            public string Values(int siteId)
            {
                return RuleValue.Values(siteId);
            }
            public string ToSeoValues(int siteId)
            {
                return RuleValue.ToSeoRuleValues(siteId);
            }
            public bool UseKey { get; private set; }
            #endregion
        }
        /// <summary>
        /// Binds fixed folder text to a fixed key=value pair. Rules from the XML file keep SiteId
        /// 0, while generated agent and development rules carry their site; every lookup compares
        /// SiteId with the current site, so file rules only match for site 0.
        /// </summary>
        private class StaticRule
        {
            #region <Constructors>
            public StaticRule(string folder, string pair)
                : this(folder, pair, 0)
            { }

            public StaticRule(string folder, string pair, int siteId)
            {
                Folder = folder;
                Pair = pair;
                SiteId = siteId;
            }
            #endregion

            #region <Properties>
            public string Folder { get; private set; }
            /// <summary>
            /// Optional "PageId=n" text. DecodeRule puts it in front of Pair when the site's
            /// RewriteAgentsIgnorePage setting is "true", so a folder alone can select both the
            /// page and the record.
            /// </summary>
            public string Page { get; set; }
            public string Pair { get; private set; }
            public int SiteId { get; private set; }
            #endregion
        }
        /// <summary>
        /// A URL fragment; IsStaticFile reports a match when this text appears anywhere in a URL.
        /// </summary>
        private class StaticFile
        {
            #region <Constructors>
            public StaticFile(string url)
            {
                Url = url;
            }
            #endregion

            #region <Properties>
            public string Url { get; private set; }
            #endregion
        }

        #endregion

        #region <Metodos>
        private const string LISTING_NAME = "ListingName";
        private static string EmptySesParamValueIdentifier
        {
            get { return HttpUtility.UrlEncode(' '.ToString()); }
        }

        /// <summary>
        /// Text appended to paths by ToSeoUrl when SEORewriteQS is off. The site setting
        /// SiteDefaultPageExtenssion is tried first, and the DefaultPagesExtenssions app setting is
        /// used when the lookup throws or yields null or empty.
        /// </summary>
        private static string LastSeoParamValue
        {
            get
            {
                var retVal = LastSeoParamValueFromConfig;

                // Any exception from the settings lookup is swallowed here, and retVal keeps the
                // app-setting value assigned just above.
                try
                {
                    retVal = Setting.GetSiteSettings(RewriteUrlHelper.SiteID).Key("SiteDefaultPageExtenssion");
                }
                catch { /* Exception catched if there is no DB context */}

                if (string.IsNullOrEmpty(retVal))
                {
                    retVal = LastSeoParamValueFromConfig;
                }

                return retVal;
            }
        }

        private static string LastSeoParamValueFromConfig
        {
            get { return ConfigurationManager.AppSettings["DefaultPagesExtenssions"]; }
        }

        /// <summary>
        /// Any non-empty value of the app setting turns on debug logging, including the text
        /// "false".
        /// </summary>
        private static bool SaveLoadingTime { get { return !string.IsNullOrEmpty(ConfigurationManager.AppSettings["SaveLoadingTimeRewriterUrlUtil"]); } }

        /// <summary>
        /// Converts a given SEO friendly URL based upon defined rewrite rule into Rewrite URL which
        /// can be interpreted by the server
        /// </summary>
        public static string FromSeoUrl(HttpRequest request)
        {
            // ToList makes a per-request copy because matched rules are removed from it further
            // down, which must not touch the list that other requests read through RewriteRules.
            var rewriteRules = RewriteRules.ToList();
            var url = request.RawUrl;
            NameValueCollection queryParameters = new NameValueCollection();
            // A '?' at position 0 is not taken as a separator, and a pair with no '=' or with '='
            // first is dropped. Values stay URL-encoded: "/a?x=1&y&=2" keeps only x=1.
            if (request.RawUrl.IndexOf('?') > 0)
            {
                url = request.RawUrl.Substring(0, request.RawUrl.IndexOf('?'));
                foreach (String keyValuePair in request.RawUrl.Substring(
                    request.RawUrl.IndexOf('?') + 1).Split(new[] { '&' }))
                {
                    if (keyValuePair.IndexOf('=') > 0)
                    {
                        queryParameters.Add(keyValuePair.Substring(0, keyValuePair.IndexOf('=')),
                                            keyValuePair.Substring(keyValuePair.IndexOf('=') + 1));
                    }
                }
            }

            // The application path is removed from the start of the path, without regard to case.
            if (!string.IsNullOrEmpty(GetApplicationPath()))
            {
                // For an application path "/site", the path "/Site/homes" becomes "/homes";
                // Regex.Escape stops characters in the application path from acting as pattern
                // syntax.
                url = Regex.Replace(url, "^" + Regex.Escape(GetApplicationPath()), "", RegexOptions.IgnoreCase);
            }

            if (SaveLoadingTime)
            {
                ObjectDumper.Debug(@"request.RawUrl: " + url);
            }

            var retVal = "";
            var boolAdmin = false;
            var boolWebsitesAdministration = false;
            var boolLogin = false;

            if (url.ToUpper().Contains(ADMINISTRATION_FOLDER))
            {
                boolAdmin = true;
            }

            if (url.ToUpper().Contains(WEBSITESADMIN_FOLDER))
            {
                boolWebsitesAdministration = true;
            }

            if (url.ToUpper().Contains(SITE_LOGIN_PAGE))
            {
                boolLogin = true;
            }

            // These requests keep the raw URL, query included, and are only given SiteId later. A
            // trailing '?' is removed and a '?' or '&' added, so "/login.aspx" becomes
            // "/login.aspx?" and "/login.aspx?r=1" becomes "/login.aspx?r=1&", ready for a pair to
            // be appended.
            if (boolWebsitesAdministration || boolLogin)
            {
                retVal = request.RawUrl;
                if (retVal.EndsWith("?"))
                {
                    retVal = retVal.Substring(0, retVal.Length - 1);
                }
                retVal += (queryParameters.Count == 0) ? "?" : "&";
            }
            else if (boolAdmin)
            {
                retVal = HttpContext.Current.Request.ApplicationPath + "/" + RewriteUrlHelper.RunningAdminPage + "?";
            }
            else
            {
                retVal = HttpContext.Current.Request.ApplicationPath + "/" + RewriteUrlHelper.RunningPage + "?";
                // Page extensions are removed before alias lookup. A dot that follows a slash is
                // folded into the previous segment.
                url = url.Replace("/.", ".");
                url = url.Replace(".aspx", "");
                url = url.Replace(".html", "");
                url = url.Replace(".htm", "");
            }

            var boolPage = false;
            var boolPageId = false;

            var sitesAlias = SiteAlias.SitesAliasCollection();

            // Get Current Site
            var queries = new Hashtable();
            var siteId = 0;
            var siteAliasId = 0;

            Site current = null;
            var defaultPageExtenssion=string.Empty;
            var defaultPage = string.Empty;
            var currentPage = string.Empty;
            var cpagesAlias=string.Empty;

            // The alias lookup key is the upper-cased scheme, host, non-default port and
            // application path of this request, as built by GetFullBasePath.
            var currentSite = GetFullBasePath().ToUpper();

            // A default pair is what SingleOrDefault returns when no alias matches, so equality
            // with it means the host is unknown and the site-dependent steps below are skipped.
            // SingleOrDefault throws if two aliases have the same key. Each value holds the alias
            // id as Key and the site id as Value.
            var nullAlias = new KeyValuePair<string, KeyValuePair<int, int>>();

            var currentAlias = sitesAlias.SingleOrDefault(kvp => kvp.Key.Equals(currentSite));
            if (!currentAlias.Equals(nullAlias))
            {
                var auxValue = currentAlias.Value;
                siteId = auxValue.Value;
                siteAliasId = auxValue.Key;
                // The site id is assigned to ResourceProvider and CacheUtil before the Site and
                // Setting lookups that follow.
                ResourceProvider.SiteId = siteId;
                ralmeVio.CMS.Data.CacheUtil.SiteId = siteId;
                current = Site.GetSiteByIdNoCache(siteId);
                if (current != null)
                {
                    defaultPageExtenssion = Setting.GetSiteSettings(current.Id).Key("SiteDefaultPageExtenssion");
                }

                // An empty site setting falls back to the DefaultPagesExtenssions app setting,
                // which may itself be null.
                if (string.IsNullOrEmpty(defaultPageExtenssion))
                {
                    defaultPageExtenssion = LastSeoParamValueFromConfig;
                }

                // Only the admin-folder and login branches keep the caller's query, so this search
                // finds an existing SiteId pair only there and stops it being added twice.
                var urlSplited = retVal.Split(new char[] { '?' }, StringSplitOptions.RemoveEmptyEntries);
                var querystringUrl = string.Empty;
                if (urlSplited.Length > 1)
                {
                    querystringUrl = urlSplited[1];
                }

                var siteIdInQS = false;

                foreach (var item in querystringUrl.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (item.ToUpper().StartsWith("SITEID="))
                    {
                        siteIdInQS = true;
                        break;
                    }
                }

                if (!siteIdInQS)
                {
                    // retVal ends in '?' or '&' at this point, so the pair can be appended with no
                    // separator, e.g. "/page.aspx?SiteId=2&CurrentSiteAliasId=7".
                    retVal += string.Format("SiteId={0}&CurrentSiteAliasId={1}", siteId, siteAliasId);
                }


                // Website-admin and login requests return here with the trailing '&' trimmed,
                // skipping page and segment resolution. When no site alias matched they continue
                // instead and only get the original query handling below.
                if (boolWebsitesAdministration || boolLogin)
                {
                    if (retVal.EndsWith("&"))
                    {
                        retVal = retVal.Substring(0, retVal.Length - 1);
                    }
                    return retVal;
                }

                if (boolAdmin)
                {
                    // queries maps upper-cased alias text to a page id, from admin pages or site
                    // pages according to the path.
                    queries=AdminPage.AdminPagesAlias(siteId);
                }
                else
                {
                    queries = Page.PagesAlias(siteId);
                }


                boolPage = true;

                if (boolAdmin)
                {
                    // The admin fallback is the page registered under the alias "DEFAULT.ASPX",
                    // already prefixed with '&'.
                    defaultPage = string.Format("&PageId={0}", queries["DEFAULT.ASPX"]);
                }
                else
                {
                    // Both values come from the matched site alias. RouteValues is appended near
                    // the end, and DefaultPage is appended only when no page id is found; both are
                    // appended without any separator.
                    currentPage = current?.SiteAlias?.FirstOrDefault(sa => sa.Id == siteAliasId)?.RouteValues;
                    defaultPage = current?.SiteAlias?.FirstOrDefault(sa => sa.Id == siteAliasId)?.DefaultPage;
                }
            }

            if (url.StartsWith("/"))
            {
                url = url.Substring(1);
            }
            // Only the first segment that is not "Default" does the work, and the break at the end
            // of the branch stops further passes. In the admin branch, segments without an alias
            // are skipped until one matches, and then the loop ends without reading filters.
            var split = url.Split(new char[] { '/' });
            foreach (var urlElement in split)
            {
                if (!"Default".Equals(urlElement))
                {
                    if (boolPage)
                    {
                        var lookingFor = url;
                        var originalLookingFor = url;

                        if (!boolPageId)
                        {
                            if (boolAdmin)
                            {
                                cpagesAlias = urlElement.ToUpper();
                                if (queries[cpagesAlias] == null || string.IsNullOrEmpty(queries[cpagesAlias].ToString()))
                                {
                                    continue;
                                }

                                retVal = retVal + "&PageId=" + queries[cpagesAlias]?.ToString();

                                boolPageId = true;

                                break;
                            }
                            else
                            {
                                // Finds the longest alias that is a prefix of the path by cutting
                                // at whichever of the last '/' or '.' comes later. For
                                // "homes/for-sale/id_3" it tries HOMES/FOR-SALE/ID_3, then
                                // HOMES/FOR-SALE, then HOMES; if HOMES maps to 12, "&PageId=12" is
                                // added and the path left to read is "/for-sale/id_3".
                                while (!string.IsNullOrEmpty(lookingFor) && !boolPageId)
                                {
                                    if (!(queries[lookingFor.ToUpper()] != null && !string.IsNullOrEmpty(queries[lookingFor.ToUpper()].ToString())))
                                    {
                                        // This alias text is given page 0 even though it is absent
                                        // from the alias table; setting boolPageId ends the loop.
                                        if ("HIGHLIGHTSHEETS".Equals(lookingFor.ToUpper()))
                                        {
                                            retVal = retVal + "&PageId=0";
                                            boolPageId = true;
                                            url = url.Substring(lookingFor.Length);
                                            continue;
                                        }
                                        // Only a separator past position 0 allows another cut, so
                                        // a single segment with no alias ends the search without a
                                        // page id.
                                        if (lookingFor.LastIndexOf("/") > 0 || lookingFor.LastIndexOf(".") > 0)
                                        {
                                            if (lookingFor.LastIndexOf("/") > lookingFor.LastIndexOf("."))
                                            {
                                                lookingFor = lookingFor.Substring(0, lookingFor.LastIndexOf("/"));
                                            }
                                            else
                                            {
                                                lookingFor = lookingFor.Substring(0, lookingFor.LastIndexOf("."));
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        retVal = retVal + "&PageId=" + queries[lookingFor.ToUpper()]?.ToString();

                                        boolPageId = true;

                                        // The matched alias text, a prefix of the path, is removed
                                        // from it, so that only the remaining segments are read as
                                        // filters.
                                        url = url.Substring(lookingFor.Length);
                                    }
                                }
                            }
                        }

                        // When no alias matched, the whole path is read as filter segments, the
                        // first one included.
                        if (!boolPageId)
                        {
                            url = originalLookingFor;
                        }

                        // Each segment is read in order as the DefaultState text, a key_value pair
                        // or a rule match. Empty segments, such as the one left by a leading slash
                        // after an alias is cut off, go to the rule branch.
                        foreach (var tag in url.Split(new char[] { '/' }))
                        {
                            if (!"Default".Equals(tag))
                            {
                                try
                                {
                                    // Without a "DefaultState" setting no segment is the state.
                                    if (tag == Setting.SiteSettings(siteId).FirstOrDefault(s => s.Key == "DefaultState")?.Value)
                                    {
                                        retVal += "&AuxState=" + tag;
                                    }
                                    else if (tag.IndexOf("_") != -1
                                             && retVal.IndexOf(tag.Substring(0, tag.IndexOf('_')) + "=" +
                                                               tag.Substring(tag.IndexOf('_') + 1)) == -1)
                                    {
                                        // par clave valor ej id_3
                                        var key = tag.Substring(0, tag.IndexOf('_'));
                                        var value = tag.Substring(tag.IndexOf('_') + 1);
                                        retVal += "&" + key + "=" + value;
                                    }
                                    else
                                    {

                                        var currentTag = tag;
                                        // The extension text is removed wherever it occurs in the
                                        // segment. The next test then skips segments that
                                        // contained it or that are part of it; for instance an
                                        // empty segment is skipped whenever an extension is
                                        // configured, because IndexOf("") is 0.
                                        if (!string.IsNullOrEmpty(defaultPageExtenssion) && tag.IndexOf(defaultPageExtenssion) != -1)
                                        {
                                            currentTag = tag.Replace(defaultPageExtenssion, "");
                                        }
                                        if (string.IsNullOrEmpty(defaultPageExtenssion) || ((defaultPageExtenssion.IndexOf(currentTag) == -1) && currentTag.IndexOf(defaultPageExtenssion) == -1))
                                        {

                                            RewriterUrlUtil.Rule matchedRule;
                                            // A segment is decoded only when some remaining rule's
                                            // read pattern matches it. Static folders are looked
                                            // up inside DecodeRule only after this test passes,
                                            // and DecodeRule searches the same per-request list,
                                            // so it may settle on a different rule than
                                            // matchedRule.
                                            if (MatchRules(currentTag, siteId, rewriteRules, out matchedRule))
                                            {
                                                var rule = DecodeRule(currentTag, siteId, rewriteRules);
                                                // When the page is already known, PageId pairs from
                                                // the decoded text are dropped, so a static rule
                                                // decoded as "PageId=5&AgentId=7" adds only
                                                // "AgentId=7".
                                                if (boolPageId && rule.IndexOf("PageId") != -1)
                                                {
                                                    rule = string.Join("&", rule.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Where(d => !d.StartsWith("PageId")));
                                                }
                                                // Removing the matched rule from the per-request
                                                // copy lets each rule decode at most one segment, so
                                                // later segments must match other rules.
                                                rewriteRules.Remove(matchedRule);
                                                if (rule.StartsWith("Page="))
                                                {
                                                    rule = rule.Replace("Page-", "");
                                                }
                                                // Text such as "QueryString=QS-7" is reduced to 7,
                                                // and the stored query string for that site and id
                                                // replaces the rule text. When TryParse fails the id
                                                // stays 0, and when no record is found the rule text
                                                // is appended unchanged.
                                                if (rule.IndexOf("QueryString") != -1)
                                                {
                                                    var idQueryStringText = rule.Replace("QueryString=QS-", "");
                                                    int idQueryString;
                                                    int.TryParse(idQueryStringText, out idQueryString);
                                                    var queryString = QueryString.GetQueryStringBySiteIdAndId(siteId, idQueryString);
                                                    if (queryString != null)
                                                    {
                                                        rule = queryString.Value ?? "";
                                                    }
                                                }

                                                retVal = retVal + "&" + rule;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An exception while reading one segment is logged and only
                                    // that segment is lost; the remaining segments are still read.
                                    ObjectDumper.Error(ex);
                                }
                            }
                        }

                        // Recomputed from the text, so a PageId that came from a decoded rule or
                        // static folder also counts as a resolved page.
                        boolPageId = retVal.IndexOf("PageId=") >= 0;

                        break;
                    }
                }
            }

            // The PageId Assignation was unsuccesful
            if (boolPage && !boolPageId)
            {

                // Falls back to a PageId in the original query, using the text before the first
                // comma, so "PageId=14,3" yields 14. Unparsable or non-positive values leave the
                // page unresolved.
                if (!string.IsNullOrEmpty(queryParameters["PageId"]))
                {
                    int pageIdIntVal;
                    int index = queryParameters["PageId"].IndexOf(',');
                    if (index != -1)
                    {
                        int.TryParse(queryParameters["PageId"].Substring(0, index), out pageIdIntVal);
                    }
                    else
                    {
                        int.TryParse(queryParameters["PageId"], out pageIdIntVal);
                    }
                    if (pageIdIntVal > 0)
                    {
                        retVal = retVal + "&PageId=" + pageIdIntVal;
                        boolPageId = true;
                    }
                }
            }
            if (boolPage && !boolPageId)
            {
                retVal = retVal + defaultPage;
            }

            if (!string.IsNullOrEmpty(currentPage))
            {
                retVal = retVal + currentPage;
            }

            //Add rest of querystrings to url
            foreach (var item in queryParameters)
            {
                var qParam = "" + item + "=" + queryParameters[item.ToString()];

                if (item.ToString().Equals("AuxCity", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The AuxCity value is unescaped and split on commas. Each city is decoded
                    // again and passed through DecodeRule with the full cached rule list, and the
                    // "AuxCity=" prefix is removed, so "a,b" becomes the decoded values joined by
                    // commas; a city no rule matches passes through as its own text.
                    var workAuxCitiesArray = Uri.UnescapeDataString(queryParameters[item.ToString()]).Split(new[] { ',' });
                    var aCityValues = new List<string>();
                    foreach (var workAuxCity in workAuxCitiesArray)
                    {
                        aCityValues.Add(DecodeRule(CurrentContext.Server.UrlDecode(workAuxCity), siteId).Replace("AuxCity=", ""));
                    }

                    qParam = "" + item + "=" + string.Join(",", aCityValues);
                }

                if (!retVal.Contains(qParam))
                {
                    // The QueryStrings is not in the rewriten URL
                    if (!retVal.Contains(item + "="))
                    {
                        // The QueryString key is not in the rewrite URL either
                        retVal = retVal + ((retVal.Contains("?")) ? "&" : "?") + qParam;
                    }
                }
            }

            // A '?' left with nothing after it is removed, so a bare page URL has no empty query.
            if (retVal.EndsWith("?"))
            {
                retVal = retVal.Substring(0, retVal.Length - 1);
            }

            if (SaveLoadingTime)
            {
                ObjectDumper.Debug(retVal);
            }
            return retVal;
        }



        /// <summary>
        /// Convert to SEO URL
        /// </summary>
        public static string EmailPageToSeoUrl(string path)
        {
            // Adds scheme, host and non-default port; the result of ToSeoUrl already begins with
            // the application path, or with the site home URL when a page is resolved.
            return GetBasePath() + ToSeoUrl(path);
        }

        /// <summary>
        /// Convert to SEO URL
        /// </summary>
        public static string ToSeoUrl(string path)
        {
            // Uses the request's application path as the base for page aliases.
            return ToSeoUrl(path, true);
        }

        /// <summary>
        /// Convert to SEO URL
        /// </summary>
        public static string ToSeoUrl(string path, bool useApplicationPath)
        {
            // retInd accumulates the output path, and the pairs are processed in order, each one
            // adding a segment. SiteId loads the alias dictionary and PageId restarts the path at
            // its alias, so only segments written after the PageId pair are kept. Leftover pairs
            // go to queryStringNoSEO.
            var retInd = path;
            var SiteId = 0;
            var siteIdSel = false;
            var pageIdSel = false;
            var isPage = false;

            var auxState = false;

            var pagesAlias = new Dictionary<string, int>();


            // Group 1 is kept as the base path and group 2 is read as the query. When the pattern
            // does not match, siteIdSel stays false and the input path is returned unchanged.
            var match = RewriterRegexPattern.QueryStringPattern.Match(path);
            var queryStringNoSEO = "";

            if (match != Match.Empty && match.Groups.Count > 2)
            {
                retInd = match.Groups[1].Value;
                // SiteId pairs are taken first, so a PageId before the SiteId still finds its page.
                foreach (string item in match.Groups[2].Value.Replace("&amp;", "&").
                    Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(pair => !pair.ToUpper().StartsWith("SITEID=")))
                {
                    // Only the text before a second '=' is kept as the value, and a pair without
                    // '=' gets an empty value and is not written.
                    var parts = item.Split(new[] { '=' });
                    var name = parts.Length > 0 ? parts[0] : "";
                    var value = parts.Length > 1 ? parts[1] : "";
                    // int.Parse throws on a SiteId that is not an integer.
                    if (name.ToUpper() == "SITEID")
                    {
                        SiteId = int.Parse(value);
                        pagesAlias = Page.DictionaryPagesAlias(SiteId);
                        siteIdSel = true;
                    }
                    else if (name.ToUpper() == "PAGEID" && siteIdSel)
                    {
                        int pageId;
                        if (int.TryParse(value, out pageId))
                        {
                            string basePath = string.Empty;

                            // With useApplicationPath false, the site's HomeUrl without its
                            // trailing slashes becomes the base, producing an absolute page URL.
                            if (useApplicationPath)
                            {
                                basePath = GetApplicationPath();
                            }
                            else
                            {
                                basePath = Site.GetSiteById(SiteId).HomeUrl.TrimEnd(new char[] { '/' });
                            }

                            var tipoPage = Page.DictionaryPagesTypes(SiteId);
                            // Several aliases can point at one page; the first one in the
                            // dictionary's enumeration order is used.
                            var matchingAliases = pagesAlias.Where(kvp => kvp.Value.Equals(pageId));

                            // For profile pages on sites with both RewriteAgents and
                            // RewriteAgentsIgnorePage set to "true", no page alias is written and
                            // the path restarts at the base path with a slash. The agent's static
                            // folder then identifies the page, and DecodeRule restores the PageId
                            // from StaticRule.Page when reading.
                            if (tipoPage.Any(pt => pt.Key == PageType.ProfilePage && pt.Value == pageId))
                            {
                                Setting agentsAlias = Setting.SiteSettings(SiteId).FirstOrDefault(s => s.Key.Equals("RewriteAgents") && s.Value.Equals("true"));
                                Setting agentsIgnorePage = Setting.SiteSettings(SiteId).FirstOrDefault(s => s.Key.Equals("RewriteAgentsIgnorePage") && s.Value.Equals("true"));
                                if (agentsAlias != null && agentsIgnorePage != null)
                                {
                                    retInd = basePath.EndsWith("/") ? basePath : basePath + "/";
                                    isPage = true;
                                    continue;
                                }
                            }

                            retInd = basePath + "/" + matchingAliases.Select(kvp => kvp.Key).FirstOrDefault();

                            if (!string.IsNullOrEmpty(retInd))
                            {
                                isPage = true;
                            }
                        }
                    }
                    else if (name.ToUpper() == "PAGE" && !pageIdSel)
                    {
                        // Only the first Page pair is written, e.g. Page=3 adds "/Page-3"; later
                        // Page pairs are ignored.
                        retInd = retInd + "/Page-" + value;
                        pageIdSel = true;
                    }
                    else if (parts.Length > 1 && value.Length > 0)
                    {
                        // A pair is written into the path when its exact key=value is a static
                        // pair for this site, or when a rule with the same key, compared without
                        // case, has a write pattern matching the value.
                        if (MatchRules(name, value, SiteId))
                        {
                            var defaultState = Setting.SiteSettings(SiteId).Key("DefaultState");

                            //Validates if current value is DefaultState
                            if (name == "AuxCounty" || name == "AuxCity")
                            {
                                // Before the first AuxCounty or AuxCity segment, the site's
                                // DefaultState text is inserted once, unless the path already
                                // contains it in any case. "/homes" with AuxCity=5 becomes
                                // "/homes/S/<city segment>" when DefaultState is S, and FromSeoUrl
                                // reads that segment back as AuxState.
                                if (!auxState && retInd.ToLower().IndexOf(defaultState.ToLower()) == -1)
                                {
                                    // Modifies Literal in the text route
                                    retInd = retInd + "/" + defaultState;

                                    // Marks Flag as modified
                                    auxState = true;
                                }
                            }
                            retInd = retInd + "/" + RewriteRule(name, value, SiteId);
                        }
                        else if (!name.Equals("CurrentSiteAliasId", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Pairs that no rule writes are kept for the query string.
                            // CurrentSiteAliasId is left out because FromSeoUrl adds it again from
                            // the host.
                            queryStringNoSEO += name + "=" + value + "&";
                        }
                    }
                }
            }

            //SiteId was not selected
            if (!siteIdSel)
            {
                return path;
            }



            //PageId was not selected
            if (!isPage)
            {
                // Without a PageId the path starts at the site's default page alias under the
                // application path, which also replaces any segments written so far.
                var current = Site.GetSiteById(SiteId);
                retInd = GetApplicationPath() + "/" + pagesAlias.Where(kvp => kvp.Value.Equals(current.DefaultPageId)).Select(kvp => kvp.Key).FirstOrDefault();
            }

            string retVal = "";
            // With SEORewriteQS set to "true", leftover pairs are stored as a QueryString record
            // and referenced by a "/QS-<id>" segment that FromSeoUrl resolves through the
            // QueryString rule branch. Otherwise the extension text and a '?' with the leftovers
            // are appended, e.g. "/homes" + extension + "?foo=1&".
            var useSEOMode = Setting.SiteSettings(SiteId).Key("SEORewriteQS").Equals("true", StringComparison.InvariantCultureIgnoreCase);

            if (useSEOMode)
            {
                if (!string.IsNullOrEmpty(queryStringNoSEO))
                {
                    var queryString = QueryString.GetQueryStringOrAddNewBySiteIdAndValue(SiteId, queryStringNoSEO);
                    retInd = retInd + string.Format("/QS-{0}", queryString.Id);
                }
                retVal = retInd;
            }
            else
            {
                retVal = retInd + LastSeoParamValue + "?" + queryStringNoSEO;
            }

            return retVal.TrimEnd(new char[] { '?' }).Replace("http://", "http:@@").Replace("https://", "https:@@").Replace("//", "/").Replace("http:@@", "http://").Replace("https:@@", "https://");
        }





        /// <summary>
        /// This utility method matches the given key and value to a key value pair defined in rewrite rules
        /// </summary>
        private static bool MatchRules(string qsKey, string qsValue, int siteId)
        {
            // Static pairs are compared as whole "key=value" text without case and only for the
            // same site. Regex.IsMatch is unanchored, so a pattern such as \d+ also matches "a1"
            // unless the rule text anchors it.
            if (StaticRules.Any(sr => sr.Pair.Equals(qsKey + "=" + qsValue, StringComparison.CurrentCultureIgnoreCase) && sr.SiteId == siteId))
            {
                return true;
            }

            foreach (Rule ruleItem in RewriteRules)
            {
                if (qsKey.Equals(ruleItem.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (Regex.IsMatch(qsValue, ruleItem.ToSeoValues(siteId), RegexOptions.IgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// For reading a segment, the key is ignored and the first rule in list order whose read
        /// pattern matches wins.
        /// </summary>
        private static bool MatchRules(string qsValue, int siteId, List<Rule> rewriteRules, out Rule ruleMatched)
        {
            ruleMatched = null;
            foreach (Rule ruleItem in rewriteRules)
            {
                if (Regex.IsMatch(qsValue, ruleItem.Values(siteId), RegexOptions.IgnoreCase))
                {
                    ruleMatched = ruleItem;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This utility method decodes Rule (Query string)
        /// </summary>
        private static string DecodeRule(string qsValue, int siteId)
        {
            // Uses the full cached rule list, so no rule is excluded the way matched rules are
            // excluded in FromSeoUrl.
            return DecodeRule(qsValue, siteId, RewriteRules);
        }
        /// <summary>
        /// Static folders for the site are tried first, comparing the segment without case. Then
        /// each rule translates the segment through its decode dictionary before testing its read
        /// pattern; the translated value is carried into later rules. With {"downtown"-&gt;"17"}
        /// and a rule AuxCity ^\d+$, "Downtown" becomes "17" and then "AuxCity=17".
        /// </summary>
        private static string DecodeRule(string qsValue, int siteId, List<Rule> rewriteRules)
        {
            if (StaticRules.Any(sr => sr.Folder.Equals(qsValue, StringComparison.CurrentCultureIgnoreCase) && sr.SiteId == siteId))
            {
                var staticRule = StaticRules.FirstOrDefault(sr => sr.Folder.Equals(qsValue, StringComparison.CurrentCultureIgnoreCase) && sr.SiteId == siteId);
                var retInd = staticRule.Pair;

                var memberPage = Setting.SiteSettings(siteId).FirstOrDefault(s => s.Key.Equals("RewriteAgentsIgnorePage") && s.Value.Equals("true"));
                if (memberPage != null && !string.IsNullOrEmpty(staticRule.Page))
                {
                    retInd = staticRule.Page + "&" + retInd;
                }

                return retInd;
            }

            foreach (Rule ruleItem in rewriteRules)
            {

                if (ruleItem.RuleValue.DecodeDictionary(siteId).ContainsKey(qsValue.ToLower()))
                {
                    qsValue = ruleItem.RuleValue.DecodeDictionary(siteId)[qsValue.ToLower()];
                }

                if (Regex.IsMatch(qsValue, ruleItem.Values(siteId), RegexOptions.IgnoreCase))
                {
                    //If using key, return key
                    if (ruleItem.UseKey)
                    {
                        return ruleItem.Key + "=True";
                    }

                    //Else return key=value
                    if (ruleItem.RuleValue.DecodeDictionary(siteId).ContainsKey(qsValue.ToLower()))
                    {
                        return ruleItem.Key + "=" + ruleItem.RuleValue.DecodeDictionary(siteId)[qsValue.ToLower()];
                    }
                    return ruleItem.Key + "=" + qsValue;

                }
            }
            // When nothing matches, the segment text itself is returned and FromSeoUrl appends it
            // as-is after '&'.
            return qsValue ?? "";
        }

        private static string RewriteRule(string qsKey, string qsValue, int siteId)
        {
            return RewriteRule(qsKey, qsValue, siteId, RewriteRules);
        }
        /// <summary>
        /// A static pair for the site returns its folder text. Otherwise every rule with a matching
        /// key and write pattern translates the value through its rewrite dictionary, and a later
        /// matching rule can overwrite an earlier translation. A UseKey rule returns the key at
        /// once, and with no match the value is returned unchanged.
        /// </summary>
        private static string RewriteRule(string qsKey, string qsValue, int siteId, List<Rule> rewriteRules)
        {
            var retInd = qsValue;

            if (StaticRules.Any(sr => sr.Pair.Equals(qsKey + "=" + qsValue, StringComparison.CurrentCultureIgnoreCase) && sr.SiteId == siteId))
            {
                return StaticRules.FirstOrDefault(sr => sr.Pair.Equals(qsKey + "=" + qsValue, StringComparison.CurrentCultureIgnoreCase) && sr.SiteId == siteId)?.Folder;
            }

            foreach (Rule ruleItem in RewriteRules)
            {
                if (qsKey.Equals(ruleItem.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (Regex.IsMatch(qsValue, ruleItem.ToSeoValues(siteId), RegexOptions.IgnoreCase))
                    {
                        if (ruleItem.RuleValue.RewriteDictionary(siteId).ContainsKey(qsValue.ToLower()))
                        {
                            retInd = ruleItem.RuleValue.RewriteDictionary(siteId)[qsValue.ToLower()];
                        }

                        //If using key, return key
                        if (ruleItem.UseKey)
                        {
                            return ruleItem.Key;
                        }
                    }
                }
            }
            return retInd;
        }

        /// <summary>
        /// This utility method loads rewrite rules defined in XML source
        /// Rules are expressed in the form of Qs and value
        /// </summary>
        private static List<Rule> RewriteRules
        {
            // Each Rule descendant of the file becomes one Rule built from its Key, Values and
            // UseKey elements, kept in file order because the matching methods take the first
            // match. FromSeoUrl copies the returned list before removing items from it.
            get
            {
                List<Rule> retVal;
                retVal = new ralmeVio.DataCore.CacheUtil(ralmeVio.DataCore.CacheUtil<DataContext>.AsToken("RewriteRules:Site:All")).GetFromCache(typeof(List<Rule>).FullName ?? "", () =>
                {
                    retVal = new List<Rule>();

                    var document = XElement.Load(StorageFile);
                    var rules = document.Descendants("Rule");

                    foreach (var currentRule in rules)
                    {
                        var key = (string)currentRule.Element("Key");
                        var values = new RuleValue(currentRule.Element("Values"));
                        var useKey = ((string)currentRule.Element("UseKey")).Convert<bool>();
                        var rewriteRule = new Rule(key, values, useKey);
                        retVal.Add(rewriteRule);
                    }

                    return retVal;
                });

                return retVal;
            }
        }


        /// <summary>
        /// Reads the direct CustomRuleRewrite child with the given AuxType, mapping lower-cased
        /// QSValue to DBValue. Dictionary.Add throws on two QSValue entries that differ only in
        /// case, and the int cast throws for a CustomRuleRewrite element without an AuxType
        /// attribute.
        /// </summary>
        private static Dictionary<string, string> CustomRulesDecode(int auxType)
        {
            Dictionary<string, string> retVal;
            retVal = new ralmeVio.DataCore.CacheUtil(ralmeVio.DataCore.CacheUtil<DataContext>.AsToken("RewriteRules:Site:All")).GetFromCache(string.Format("CustomRulesDecode_AuxType:{0}", auxType), () =>
            {
                retVal = new Dictionary<string, string>();

                var document = XElement.Load(StorageFile);
                var rules = document.Elements("CustomRuleRewrite").FirstOrDefault(e => (int)(e.Attribute("AuxType")) == auxType);

                if (rules != null)
                {
                    var customRules = rules.Descendants("CustomRule");
                    foreach (var customRule in customRules)
                    {
                        retVal.Add(((string)customRule.Attribute("QSValue")).ToLower(), (string)customRule.Attribute("DBValue"));
                    }
                }

                return retVal;
            });

            return retVal;
        }
        /// <summary>
        /// The same elements as CustomRulesDecode with the direction reversed: lower-cased DBValue
        /// maps to QSValue, and a repeated DBValue throws on Add.
        /// </summary>
        private static Dictionary<string, string> CustomRulesRewrite(int auxType)
        {
            Dictionary<string, string> retVal;
            retVal = new ralmeVio.DataCore.CacheUtil(ralmeVio.DataCore.CacheUtil<DataContext>.AsToken("RewriteRules:Site:All")).GetFromCache(string.Format("CustomRulesRewrite_AuxType:{0}", auxType), () =>
            {
                retVal = new Dictionary<string, string>();

                var document = XElement.Load(StorageFile);
                var rules = document.Elements("CustomRuleRewrite").FirstOrDefault(e => (int)(e.Attribute("AuxType")) == auxType);

                if (rules != null)
                {
                    var customRules = rules.Descendants("CustomRule");
                    foreach (var customRule in customRules)
                    {
                        retVal.Add(((string)customRule.Attribute("DBValue")).ToLower(), (string)customRule.Attribute("QSValue"));
                    }
                }

                return retVal;
            });

            return retVal;
        }

        /// <summary>
        /// Creates a string that can be used in Seo rewrite with the agents alias.
        /// </summary>
        private static string SanitizeAgentRewrite(string agentName)
        {
            // Spaces become hyphens and é becomes e, then everything except ASCII letters, digits
            // and hyphens is removed, so "Café Bar 2" becomes "Cafe-Bar-2" while other accented
            // letters are dropped.
            agentName = agentName.Replace(" ", "-");
            agentName = agentName.Replace("é", "e");
            var rgx = new Regex("[^a-zA-Z0-9-]");
            agentName = rgx.Replace(agentName, "");
            return agentName;
        }

        /// <summary>
        /// Same as the agent form without the é mapping, so "Café" becomes "Caf".
        /// </summary>
        private static string SanitizeDevelopmentsRewrite(string developmentName)
        {
            developmentName = developmentName.Replace(" ", "-");
            var rgx = new Regex("[^a-zA-Z0-9-]");
            developmentName = rgx.Replace(developmentName, "");
            return developmentName;
        }


        /// <summary>
        /// This utility method loads rewrite rules defined in XML source
        /// Rules are expressed in the form of Qs and value
        /// </summary>
        private static List<StaticRule> StaticRules
        {
            // File rules keep site 0, followed by one rule per member of each site whose
            // RewriteAgents setting is "true" and one per development of each listed site. Page is
            // that site's first page of the matching type, or empty. Two names that sanitize to
            // the same text produce two rules, and lookups take the first.
            get
            {
                List<StaticRule> retVal;
                retVal = new ralmeVio.DataCore.CacheUtil(ralmeVio.DataCore.CacheUtil<DataContext>.AsToken("RewriteRules:Site:All")).GetFromCache("StaticRules", () =>
                {
                    retVal = new List<StaticRule>();

                    var document = XElement.Load(StorageFile);
                    var rules = document.Descendants("StaticRule");

                    foreach (var currentRule in rules)
                    {
                        var folder = (string)currentRule.Attribute("Folder");
                        var pair = (string)currentRule.Attribute("Pair");
                        retVal.Add(new StaticRule(folder, pair));
                    }

                    //Agents Allias ---------------
                    var sitesWithMemberAlias = Setting.AllSetting().Where(s => s.Key.Equals("RewriteAgents") && s.Value.Equals("true")).Select(s => s.SiteId);
                    var pagesByType = ralmeVio.CMS.Data.Entities.Page.GetPagesByType(PageType.ProfilePage);
                    var sitesMember = MemberSite.ListForRewrite();
                    foreach (int siteId in sitesWithMemberAlias)
                    {
                        var pageByType = pagesByType.FirstOrDefault(p => p.SiteId == siteId);
                        foreach (var member in sitesMember.Where(ar => ar.SiteId == siteId))
                        {
                            retVal.Add(new StaticRule(SanitizeAgentRewrite(member.Alias), string.Format("AgentId={0}", member.MemberId.ToString()), siteId) { Page = pageByType != null ? string.Format("PageId={0}", pageByType.Id) : "" });
                        }
                    }

                    //Development Allias ---------------
                    var pagesByTypeDev = ralmeVio.CMS.Data.Entities.Page.GetPagesByType(PageType.DevelopmentPage);
                    var sitesWithDevelopments = DevelopmentSite.ListSites();
                    var sitesDev = DevelopmentSite.ListForRewrite();
                    foreach (int siteId in sitesWithDevelopments)
                    {
                        var pageByType = pagesByTypeDev.FirstOrDefault(p => p.SiteId == siteId);
                        foreach (var development in sitesDev.Where(ar => ar.SiteId == siteId))
                        {
                            retVal.Add(new StaticRule(SanitizeDevelopmentsRewrite(development.Alias), string.Format("DevelopmentSiteId={0}", development.Id.ToString()), siteId) { Page = pageByType != null ? string.Format("PageId={0}", pageByType.Id) : "" });
                        }
                    }

                    return retVal;
                });

                return retVal;
            }
        }


        /// <summary>
        /// Compares without case and treats a fragment found anywhere in the URL as a match, so a
        /// fragment such as "/css/" covers every URL containing it.
        /// </summary>
        public static bool IsStaticFile(string url)
        {
            return StaticFiles.Any(sf => url.IndexOf(sf.Url, StringComparison.InvariantCultureIgnoreCase) != -1);
        }

        /// <summary>
        /// This utility method loads rewrite rules defined in XML source
        /// Rules are expressed in the form of Qs and value
        /// </summary>
        private static List<StaticFile> StaticFiles
        {
            // The file must have a StaticFiles element; without it, Descendants is called on null
            // and throws. Every Url element under it becomes one fragment.
            get
            {
                List<StaticFile> retVal;
                retVal = new ralmeVio.DataCore.CacheUtil(ralmeVio.DataCore.CacheUtil<DataContext>.AsToken("RewriteRules:Site:All")).GetFromCache(typeof(List<StaticFile>).FullName ?? "", () =>
                {
                    retVal = new List<StaticFile>();

                    var document = XElement.Load(StorageFile);
                    var urls = document.Element("StaticFiles").Descendants("Url");

                    foreach (var url in urls)
                    {
                        var staticFile = new StaticFile(url.Value);
                        retVal.Add(staticFile);
                    }

                    return retVal;
                });
                return retVal;
            }
        }

        /// <summary>
        /// Maps the configured virtual path to a physical file; every rule loader reads it, which
        /// needs a current HTTP context.
        /// </summary>
        private static string StorageFile
        {
            get
            {
                return CurrentContext.Server.MapPath(ConfigurationManager.AppSettings["RewriteRulesLocation"]);
            }
        }

        private static string RewriteRulesFileDependency
        {
            get
            {
                return CurrentContext.Server.MapPath(ConfigurationManager.AppSettings["RewriteRulesFileDependency"]);
            }
        }

        private static HttpRequest CurrentRequest
        {
            get
            {
                return CurrentContext.Request;
            }
        }

        private static HttpContext CurrentContext
        {
            get
            {
                return HttpContext.Current;
            }
        }

        /// <summary>
        /// Removes every occurrence of virtualDir, drops the first character and upper-cases the
        /// rest, so "/app/home.aspx" with "/app" gives "HOME.ASPX". Remove throws when nothing
        /// remains.
        /// </summary>
        public string GetCurrentPage(string absolutePath, string virtualDir)
        {
            return absolutePath.Replace(virtualDir, "").Remove(0, 1).ToUpper();
        }

        /// <summary>
        /// A root application path "/" becomes "", so callers can append "/" plus a page without
        /// doubling the slash.
        /// </summary>
        public static string GetApplicationPath()
        {
            return RemoveLastSlash(HttpContext.Current.Request.ApplicationPath);
        }

        /// <summary>
        /// Recurses until no trailing slash is left, so "a//" becomes "a".
        /// </summary>
        private static string RemoveLastSlash(string url)
        {
            if (url.EndsWith("/"))
            {
                url = url.Substring(0, url.Length - 1);
                return RemoveLastSlash(url);
            }
            return url;
        }
        public static string GetFullBasePath()
        {
            String Port = HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
            if (Port == null || Port == "80" || Port == "443")
                Port = "";
            else
                Port = ":" + Port;

            String Protocol = HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
            if (Protocol == null || Protocol == "0")
                Protocol = "http://";
            else
                Protocol = "https://";

            return Protocol + HttpContext.Current.Request.ServerVariables["SERVER_NAME"]
                 + Port + GetApplicationPath();
        }
        /// <summary>
        /// Same as GetFullBasePath without the application path, used as the prefix for absolute
        /// links.
        /// </summary>
        public static string GetBasePath()
        {
            String Port = HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
            if (Port == null || Port == "80" || Port == "443")
                Port = "";
            else
                Port = ":" + Port;

            String Protocol = HttpContext.Current.Request.ServerVariables["SERVER_PORT_SECURE"];
            if (Protocol == null || Protocol == "0")
                Protocol = "http://";
            else
                Protocol = "https://";

            return Protocol + HttpContext.Current.Request.ServerVariables["SERVER_NAME"]
                 + Port;
        }

        /// <summary>
        /// Get the base path for the services call in this application
        /// </summary>
        public static string ServicesApplicationPath
        {
            // A non-empty ServicesApplicationPath app setting is returned as-is; otherwise the
            // request's full base path is used.
            get
            {
                if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["ServicesApplicationPath"]))
                {
                    return GetFullBasePath();
                }

                return ConfigurationManager.AppSettings["ServicesApplicationPath"];
            }
        }
        /// <summary>
        /// A non-empty FilesApplicationPath setting is returned as-is; otherwise the request's full
        /// base path is used.
        /// </summary>
        public static string FilesApplicationPath
        {
            get
            {
                if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["FilesApplicationPath"]))
                {
                    return GetFullBasePath();
                }

                return ConfigurationManager.AppSettings["FilesApplicationPath"];
            }
        }
        /// <summary>
        /// A non-empty CssApplicationPath setting is returned as-is; otherwise the request's full
        /// base path is used.
        /// </summary>
        public static string CssApplicationPath
        {
            get
            {
                if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["CssApplicationPath"]))
                {
                    return GetFullBasePath();
                }

                return ConfigurationManager.AppSettings["CssApplicationPath"];
            }
        }

        /// <summary>
        /// Creates script tag
        /// </summary>
        public static HtmlGenericControl ScriptToInclude(string src, string content, bool async = false, bool defer = false)
        {
            // src and content are each added only when non-empty, so both can be set on one tag.
            // async and defer are added with empty values so they render as attributes without a
            // value.
            var script = new HtmlGenericControl("script");
            script.Attributes.Add("type", "text/javascript");
            if (!string.IsNullOrEmpty(src))
            {
                script.Attributes.Add("src", src);
            }
            if (!string.IsNullOrEmpty(content))
            {
                script.InnerText = content;
            }
            if (async)
            {
                script.Attributes.Add("async", "");
            }
            if (defer)
            {
                script.Attributes.Add("defer", "");
            }
            return script;
        }

        /// <summary>
        /// creates css tag
        /// </summary>
        public static HtmlLink CssToInclude(string cssPath)
        {
            // A null path becomes an empty href, and the type and rel attributes mark the link as
            // a stylesheet.
            var css = new HtmlLink()
            {
                Href = (cssPath ?? "")
            };
            css.Attributes.Add("type", "text/css");
            css.Attributes.Add("rel", "stylesheet");
            return css;
        }
        #endregion
    }
}
