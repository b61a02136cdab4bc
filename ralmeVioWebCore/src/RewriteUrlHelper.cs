/*
 * Builds links to the pages of a multi-site CMS and reads the per-request and per-site values
 * those links depend on. The site, page and site alias ids are read from the current request's
 * query string. The Site, Page and SiteAlias objects for those ids are loaded on first use and
 * kept in CallContext slots keyed by id, so later reads in the same logical call context reuse
 * them. Page lookups search the current site's SitePages for a PageType or an alias and pass the
 * found id to GetPage(int, bool). That method either writes a fresh
 * "Default.aspx?SiteId=..&PageId=.." link or rewrites PageId inside the current request's query
 * string. Separate helpers edit query strings held in URL text, read on/off settings, and assemble
 * listing detail links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ralmeVio.CMS;
using System.Configuration;
using System.Text.RegularExpressions;
using ralmeVio.CMS.Data;
using ralmeVio.CMS.Data.Entities;
using ralmeVio.Data;
using ralmeVio.DataCore;

namespace ralmeVio.Web.Core
{
    /// <summary>
    /// The methods and properties are static, and many of them read HttpContext.Current either
    /// directly or through SiteID, PageID and CurrentSite. Those members only give a meaningful
    /// result while an ASP.NET request is being served.
    /// </summary>
    public class RewriteUrlHelper
    {
        #region Public Properties

        /// <summary>
        /// Returns true unless the site setting "RewriteUrl" is exactly "0". A missing or empty
        /// setting gives true, and so does any other text such as "false". CurrentSite.Id is read
        /// first, so a null CurrentSite throws a NullReferenceException here.
        /// </summary>
        public static bool RewriteURL
        {
            get
            {
                bool rewriteUrl = true;
                string key = Setting.SiteSettings(CurrentSite.Id).Key("RewriteUrl");
                if (!string.IsNullOrEmpty(key) && "0".Equals(key))
                    rewriteUrl = false;
                return rewriteUrl;
            }
        }

        /// <summary>
        /// Lazily loads the site named by the request's SiteId and caches it in the logical call
        /// context. For example, SiteId=7 uses the slot "THREAD_CONTEXT_7". If Site.GetSiteById
        /// returns null, null is stored, the slot reads as empty again, and the lookup repeats on
        /// every access.
        /// </summary>
        public static Site CurrentSite
        {
            get
            {
                // SiteID is parsed again from the query string each time the key is built, which
                // happens three times per read.
                if (System.Runtime.Remoting.Messaging.CallContext.GetData(string.Format("THREAD_CONTEXT_{0}", SiteID)) == null)
                    System.Runtime.Remoting.Messaging.CallContext.SetData(string.Format("THREAD_CONTEXT_{0}", SiteID), Site.GetSiteById(SiteID));
                return System.Runtime.Remoting.Messaging.CallContext.GetData(string.Format("THREAD_CONTEXT_{0}", SiteID)) as Site;
            }
        }

        /// <summary>
        /// Works the same way as CurrentSite, using the "THREAD_CONTEXT_SITEALIAS_" slots. When the
        /// request has no CurrentSiteAliasId, the id is 0 and the lookup is made with id 0.
        /// </summary>
        public static SiteAlias CurrentSiteAlias
        {
            get
            {
                if (System.Runtime.Remoting.Messaging.CallContext.GetData(string.Format("THREAD_CONTEXT_SITEALIAS_{0}", SiteAliasId)) == null)
                    System.Runtime.Remoting.Messaging.CallContext.SetData(string.Format("THREAD_CONTEXT_SITEALIAS_{0}", SiteAliasId), SiteAlias.GetSitesAliasByID(SiteAliasId));
                return System.Runtime.Remoting.Messaging.CallContext.GetData(string.Format("THREAD_CONTEXT_SITEALIAS_{0}", SiteAliasId)) as SiteAlias;
            }
        }

        /// <summary>
        /// Prefers the alias's own Url. Without an alias it falls back to GetPage(PageType.Index),
        /// which takes the Index shortcut and returns RewriterUrlUtil.GetFullBasePath().
        /// </summary>
        public static string GetHomeUrl()
        {
            if (CurrentSiteAlias==null)
                return GetPage(PageType.Index);
            return CurrentSiteAlias.Url;
        }
        /// <summary>
        /// Caches the page named by the request's PageId under "THREAD_CONTEXT_PAGE_{PageID}",
        /// using the same load-once pattern as CurrentSite.
        /// </summary>
        public static Page CurrentPage
        {
            get
            {
                if (System.Runtime.Remoting.Messaging.CallContext.GetData(string.Format("THREAD_CONTEXT_PAGE_{0}", PageID)) == null)
                    System.Runtime.Remoting.Messaging.CallContext.SetData(string.Format("THREAD_CONTEXT_PAGE_{0}", PageID), Page.GetPageById(PageID));
                return System.Runtime.Remoting.Messaging.CallContext.GetData(string.Format("THREAD_CONTEXT_PAGE_{0}", PageID)) as Page;
            }
        }

        #endregion

        /// <summary>
        /// Any failure gives 0. This covers a missing ListingId (int.Parse(null) throws
        /// ArgumentNullException), non-numeric text, a value out of int range, and the case where
        /// no request is in progress.
        /// </summary>
        public static int ListingId
        {
            get
            {
                try
                {
                    return int.Parse(HttpContext.Current.Request.QueryString[LISTING_ID]);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Passes keepUrl false, so a request for PageType.Index returns the base path instead of a
        /// Default.aspx link.
        /// </summary>
        public static string GetPage(PageType whatPage)
        {
            return GetPage(whatPage, false);
        }

        /// <summary>
        /// Builds a link for a site given by id, not the request's site. The site is loaded on
        /// every call with no CallContext cache, and there is no Index shortcut. The first page of
        /// the requested type wins, and 0 is used when the site has none. For example, siteId 3 and
        /// page 12 give "Default.aspx?SiteId=3&amp;PageId=12".
        /// </summary>
        public static string GetPage(PageType whatPage, bool keepUrl, int siteId)
        {
            int tmpPageId = default(int);
            var tmpSite = Site.GetSiteById(siteId);

            try
            {
                if (tmpSite != null)
                {
                    tmpPageId =
                        tmpSite.SitePages.Where(p => p.PageType.Equals(whatPage))
                            .Select(p => p.Id)
                            .FirstOrDefault();
                }
                    
            }
            catch (Exception ex)
            {
                ralmeVio.DataCore.ObjectDumper.Debug(whatPage);
                ex.Error();
                // Falls back to the site's default page. DefaultPageId is nullable, so when it has
                // no value, .Value throws InvalidOperationException from inside the catch block
                // and the exception leaves the method.
                if (tmpSite!=null)
                    tmpPageId = tmpSite.DefaultPageId.Value;
            }

            // With keepUrl true, only PageId is changed in the current request's query string. The
            // siteId argument is not used on this path, so the request's own SiteId stays in the
            // link.
            if (keepUrl)
                return RUNNING_PAGE + "?" + UpdateQueryStringItem(HttpContext.Current.Request, PAGE_ID, tmpPageId.ToString());
            return string.Format("{0}?{1}&{2}={3}", RUNNING_PAGE, GetSiteIdUrl(siteId), PAGE_ID, tmpPageId);

        }


        /// <summary>
        /// Behaves like GetPage(PageType, bool) but has no Index shortcut. Asking for
        /// PageType.Index therefore yields "Default.aspx?SiteId=..&amp;PageId=.." instead of the
        /// base path.
        /// </summary>
        public static string GetPageIgnoreHomepage(PageType whatPage, bool keepUrl)
        {
            int tmpPageId = default(int);

            try
            {               
                // Each mention of CurrentSite rebuilds the slot key and checks CallContext again.
                // After the first load, however, the same cached Site is returned.
                if (CurrentSite != null)
                {
                    tmpPageId =
                        CurrentSite.SitePages.Where(p => p.PageType.Equals(whatPage))
                            .Select(p => p.Id)
                            .FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                ralmeVio.DataCore.ObjectDumper.Debug(whatPage);
                ex.Error();
                if (CurrentSite != null)
                    tmpPageId = CurrentSite.DefaultPageId.Value;
            }


            // If CurrentSite is null, tmpPageId is still 0 and the link carries PageId=0.
            return GetPage(tmpPageId, keepUrl);

        }



        /// <summary>
        /// This is the main lookup that most named wrappers funnel into. The Index shortcut applies
        /// only when keepUrl is false. With keepUrl true, Index is looked up like any other type so
        /// the current query string can be kept.
        /// </summary>
        public static string GetPage(PageType whatPage, bool keepUrl)
        {
            if (PageType.Index.Equals(whatPage) && !keepUrl)
            {
                return RewriterUrlUtil.GetFullBasePath();
            }
                
            int tmpPageId = default(int);
            try
            {
                // FirstOrDefault returns 0 when the site has no page of this type, and that 0 is
                // written into the link unchanged.
                if (CurrentSite != null)
                {
                    tmpPageId =
                        CurrentSite.SitePages.Where(p => p.PageType.Equals(whatPage))
                            .Select(p => p.Id)
                            .FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ralmeVio.DataCore.ObjectDumper.Debug(whatPage);
                ex.Error();
                if (CurrentSite != null)
                    tmpPageId = CurrentSite.DefaultPageId.Value;
            }


            return GetPage(tmpPageId, keepUrl);
        }
        /// <summary>
        /// Finds the page whose PageAlias equals the given alias, using the first match. No match
        /// gives PageId 0. An exception during the search falls back to the site's default page.
        /// </summary>
        public static string GetPageByAlias(string alias, bool keepUrl)
        {
            int tmpPageId = default(int);
            try
            {
                if (CurrentSite != null)
                {
                    tmpPageId =
                        CurrentSite.SitePages.Where(p => p.PageAlias.Equals(alias))
                            .Select(p => p.Id)
                            .FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ralmeVio.DataCore.ObjectDumper.Debug(alias);
                ex.Error();
                if (CurrentSite != null)
                    tmpPageId = CurrentSite.DefaultPageId.Value;
            }
            return GetPage(tmpPageId, keepUrl);
        }


        /// <summary>
        /// Any exception gives false, including a null CurrentSite. After logging, this lets
        /// callers probe for a page type without risking a throw.
        /// </summary>
        public static bool HasPage(PageType whatPage)
        {
            bool result = false;
            try
            {
                result = CurrentSite.SitePages.Where(p => p.PageType.Equals(whatPage)).Any();
            }
            catch (Exception ex)
            {
                ralmeVio.DataCore.ObjectDumper.Debug(whatPage);
                ex.Error();
            }
            return result;
        }

        /// <summary>
        /// This is the link builder the other lookups end in. With keepUrl true, other parameters
        /// of the current request are kept. For example, a request
        /// "?SiteId=2&amp;PageId=5&amp;ListingId=9" with pageId 8 gives
        /// "Default.aspx?SiteId=2&amp;PageId=8&amp;ListingId=9". Without keepUrl the same call
        /// gives "Default.aspx?SiteId=2&amp;PageId=8".
        /// </summary>
        public static string GetPage(int pageId, bool keepUrl)
        {

            if (keepUrl)
                return RUNNING_PAGE + "?" + UpdateQueryStringItem(HttpContext.Current.Request, PAGE_ID, pageId + "");

            return string.Format("{0}?{1}&{2}={3}", RUNNING_PAGE, GetSiteIdUrl(), PAGE_ID, pageId);
        }

        /// <summary>
        /// Returns the id as text, which is "0" when no page has the type. If CurrentSite is null,
        /// the fallback in the catch dereferences it again, so that exception leaves the method.
        /// </summary>
        public static string GetPageId(PageType whatPage)
        {
            int res;
            try
            {
                res =
                    CurrentSite.SitePages.Where(p => p.PageType.Equals(whatPage))
                        .Select(p => p.Id)
                        .FirstOrDefault();
            }
            catch (Exception ex)
            {
                ex.Error();
                res = CurrentSite.DefaultPageId.Value;
            }


            return res + "";
        }

        /// <summary>
        /// Uses the request's SiteID, which is 0 when the query string has none. That case yields
        /// "SiteId=0".
        /// </summary>
        public static string GetSiteIdUrl()
        {
            return GetSiteIdUrl(SiteID);
        }

        /// <summary>
        /// Gives only the key/value pair with no leading "?" or "&amp;"; for example, 4 gives
        /// "SiteId=4".
        /// </summary>
        public static string GetSiteIdUrl(int siteId)
        {
            return string.Format("{0}={1}", SITE_ID, siteId);
        }

        public static string AgentPage()
        {
            return AgentPage(false);
        }

        /// <summary>
        /// The wrappers from here on mostly follow one pattern. The form without keepUrl passes
        /// false, and the other form calls GetPage with a fixed PageType.
        /// </summary>
        public static string AgentPage(bool keepUrl)
        {
            return GetPage(PageType.AgentBio, keepUrl);
        }

        public static string AgentPrintBioPage()
        {
            return AgentPrintBioPage(false);
        }
        public static string AgentPrintBioPage(bool keepUrl)
        {
            return GetPage(PageType.AgentPrintBio, keepUrl);
        }
        public static string PhotosPrintFlyerPage()
        {
            return PhotosPrintFlyerPage(false);
        }

        public static string PhotosPrintFlyerPage(bool keepUrl)
        {
            return GetPage(PageType.PhotosPrintFlyer, keepUrl);
        }        

        public static string AboutPage()
        {
            return AboutPage(false);
        }

        public static string AboutPage(bool keepUrl)
        {
            return GetPage(PageType.AboutPage, keepUrl);
        }

        public static string EmailTemplate()
        {
            return EmailTemplate(false);
        }
        /// <summary>
        /// Builds the TellAFriend link for the site given by id through GetPage(PageType, bool,
        /// int), instead of for the request's site.
        /// </summary>
        public static string EmailTemplate(int siteId)
        {
            return EmailTemplate(false, siteId);
        }

        public static string EmailTemplate(bool keepUrl)
        {
            return GetPage(PageType.TellAFriend, keepUrl);
        }

        public static string EmailTemplate(bool keepUrl, int siteId)
        {
            return GetPage(PageType.TellAFriend, keepUrl, siteId);
        }

        public static string DetailsPage()
        {
            return DetailsPage(false);
        }

        public static string DetailsPage(bool keepUrl)
        {
            return GetPage(PageType.Details, keepUrl);
        }

        public static string SoldDetailsPage()
        {
            return SoldDetailsPage(false);
        }

        public static string SoldDetailsPage(bool keepUrl)
        {
            return GetPage(PageType.SoldDetails, keepUrl);
        }

        public static string UnderContractDetailsPage()
        {
            return UnderContractDetailsPage(false);
        }

        public static string UnderContractDetailsPage(bool keepUrl)
        {
            return GetPage(PageType.UnderContractDetails, keepUrl);
        }

        /// <summary>
        /// Active, Closed and UnderContract each choose their own details page, and any other
        /// status uses the active details page. The link never keeps the current query string,
        /// because the parameterless wrappers pass keepUrl false.
        /// </summary>
        public static string ProperDetailsPage(ListingStatus status)
        {
            string result;

            switch (status)
            {
                case ListingStatus.Active:
                    result = DetailsPage();
                    break;                
                case ListingStatus.Closed:
                    result = SoldDetailsPage();
                    break;
                case ListingStatus.UnderContract:
                    result = UnderContractDetailsPage();
                    break;
                default:
                    result = DetailsPage();
                    break;
            }

            return result;
        }

        public static string UsefulLinksPage()
        {
            return UsefulLinksPage(false);
        }

        public static string UsefulLinksPage(bool keepUrl)
        {
            return GetPage(PageType.UsefulLinks, keepUrl);
        }

        public static string AttorneysPage()
        {
            return AttorneysPage(false);
        }

        public static string AttorneysPage(bool keepUrl)
        {
            return GetPage(PageType.Attorneys, keepUrl);
        }
        public static string SearchPage()
        {
            return SearchPage(false);
        }

        public static string SearchPage(bool keepUrl)
        {
            return GetPage(PageType.AdvancedSearch, keepUrl);
        }

        public static string MortgageContactUsPage()
        {
            return MortgageContactUsPage(false);
        }

        public static string MortgageContactUsPage(bool keepUrl)
        {
            return GetPage(PageType.MortgageContactUs, keepUrl);
        }

        public static string InventoryStatisticsPage()
        {
            return InventoryStatisticsPage(false);
        }

        public static string InventoryStatisticsPage(bool keepUrl)
        {
            return GetPage(PageType.InventoryStatistics, keepUrl);
        }

        public static string NewsPage()
        {
            return NewsPage(false);
        }

        public static string NewsPage(bool keepUrl)
        {
            return GetPage(PageType.NewsPage, keepUrl);
        }

        public static string PrintFlyerPage()
        {
            return PrintFlyerPage(false);
        }

        public static string PrintFlyerPage(bool keepUrl)
        {
            return GetPage(PageType.PrintFlyer, keepUrl);
        }

        public static string CopyHtmlPage()
        {
            return CopyHtmlPage(false);
        }

        public static string CopyHtmlPage(bool keepUrl)
        {
            return GetPage(PageType.CopyHtml, keepUrl);
        }
        public static string ResultsPage()
        {
            return ResultsPage(false);
        }

        public static string ResultsPage(bool keepUrl)
        {
            return GetPage(PageType.Results, keepUrl);
        }

        public static string CareerContactUsPage()
        {
            return CareerContactUsPage(false);
        }

        public static string CareerContactUsPage(bool keepUrl)
        {
            return GetPage(PageType.CareerContactUs, keepUrl);
        }

        public static string CmaContactUsPage()
        {
            return CmaContactUsPage(false);
        }

        public static string CmaContactUsPage(bool keepUrl)
        {
            return GetPage(PageType.CMAContactUs, keepUrl);
        }
        public static string MyAccountHomePage()
        {
            return MyAccountHomePage(false);
        }

        public static string MyAccountHomePage(bool keepUrl)
        {
            return GetPage(PageType.MyAccount, keepUrl);
        }
        public static string MyListings()
        {
            return MyListings(false);
        }

        /// <summary>
        /// Callers get whichever page has the AddUserFavorite type, even though the method is named
        /// MyListings.
        /// </summary>
        public static string MyListings(bool keepUrl)
        {
            return GetPage(PageType.AddUserFavorite, keepUrl);
        }
        public static string MyNotifications()
        {
            return MyNotifications(false);
        }

        public static string MyNotifications(bool keepUrl)
        {
            return GetPage(PageType.NotificationEmails, keepUrl);
        }
        public static string MySearches()
        {
            return MySearches(false);
        }

        public static string MySearches(bool keepUrl)
        {
            return GetPage(PageType.AddUserMLSSearch, keepUrl);
        }
        public static string MyAccountSignup()
        {
            return MyAccountSignup(false);
        }

        /// <summary>
        /// The page type used here is RegistrationConfirmation.
        /// </summary>
        public static string MyAccountSignup(bool keepUrl)
        {
            return GetPage(PageType.RegistrationConfirmation, keepUrl);
        }

        public static string MyAccountRegister()
        {
            return MyAccountRegister(false);
        }

        public static string MyAccountRegister(bool keepUrl)
        {
            return GetPage(PageType.Register, keepUrl);
        }
        public static string MyPreferences()
        {
            return MyPreferences(false);
        }

        /// <summary>
        /// Callers get the page whose type is LoginStatus.
        /// </summary>
        public static string MyPreferences(bool keepUrl)
        {
            return GetPage(PageType.LoginStatus, keepUrl);
        }

        public static string MyDreamHome()
        {
            return MyDreamHome(false);
        }

        /// <summary>
        /// Callers get the page whose type is EditProfile.
        /// </summary>
        public static string MyDreamHome(bool keepUrl)
        {
            return GetPage(PageType.EditProfile, keepUrl);
        }

        public static string BuyersMyAccountHomePage(PageType pageType = PageType.BuyersMyAccount/*152*/)
        {
            return BuyersMyAccountHomePage(false, pageType);
        }

        /// <summary>
        /// The optional pageType lets a caller point this wrapper at another page type. Without it,
        /// the default BuyersMyAccount type is used.
        /// </summary>
        public static string BuyersMyAccountHomePage(bool keepUrl, PageType pageType = PageType.BuyersMyAccount/*152*/)
        {
            return GetPage(pageType, keepUrl);
        }
        public static string BuyersMyListings(PageType pageType = PageType.BuyersMyListings/*155*/)
        {
            return BuyersMyListings(false, pageType);
        }

        /// <summary>
        /// As with the other Buyers wrappers, the default type can be replaced through the optional
        /// pageType argument.
        /// </summary>
        public static string BuyersMyListings(bool keepUrl, PageType pageType = PageType.BuyersMyListings/*155*/)
        {
            return GetPage(pageType, keepUrl);
        }
        public static string BuyersMyNotifications(PageType pageType = PageType.BuyersMyNotifications/*156*/)
        {
            return BuyersMyNotifications(false, pageType);
        }

        public static string BuyersMyNotifications(bool keepUrl, PageType pageType = PageType.BuyersMyNotifications/*156*/)
        {
            return GetPage(pageType, keepUrl);
        }
        public static string BuyersMySearches(PageType pageType = PageType.BuyersMySearches/*154*/)
        {
            return BuyersMySearches(false, pageType);
        }

        public static string BuyersMySearches(bool keepUrl, PageType pageType = PageType.BuyersMySearches/*154*/)
        {
            return GetPage(pageType, keepUrl);
        }

        public static string BuyersMyAccountSignup(PageType pageType = PageType.BuyersMyAccountSignup/*159*/)
        {
            return BuyersMyAccountSignup(false, pageType);
        }
        public static string BuyersMyAccountSignup(bool keepUrl, PageType pageType = PageType.BuyersMyAccountSignup/*159*/)
        {
            return GetPage(pageType, keepUrl);
        }
        public static string BuyersMyAccountRegister(PageType pageType = PageType.BuyersMyAccountRegister/*158*/)
        {
            return BuyersMyAccountRegister(false, pageType);
        }

        public static string BuyersMyAccountRegister(bool keepUrl, PageType pageType = PageType.BuyersMyAccountRegister/*158*/)
        {
            return GetPage(pageType, keepUrl);
        }

        public static string BuyersMyPreferences(PageType pageType = PageType.BuyersMyPreferences/*153*/)
        {
            return BuyersMyPreferences(false, pageType);
        }

        public static string BuyersMyPreferences(bool keepUrl, PageType pageType = PageType.BuyersMyPreferences/*153*/)
        {
            return GetPage(pageType, keepUrl);
        }

        public static string BuyersMyDreamHome(PageType pageType = PageType.BuyersMyDreamHome/*157*/)
        {
            return BuyersMyDreamHome(false, pageType);
        }

        public static string BuyersMyDreamHome(bool keepUrl, PageType pageType = PageType.BuyersMyDreamHome/*157*/)
        {
            return GetPage(pageType, keepUrl);
        }

        public static string IndexPage()
        {
            return IndexPage(false);
        }

        /// <summary>
        /// Without keepUrl, the base path is returned directly. With keepUrl, GetPage looks up the
        /// Index page, because its shortcut only applies when keepUrl is false.
        /// </summary>
        public static string IndexPage(bool keepUrl)
        {
            if (!keepUrl)
                return RewriterUrlUtil.GetFullBasePath();
            return GetPage(PageType.Index, keepUrl);
        }

        public static string IndexPageIgnoreHome()
        {
            return IndexPageIgnoreHome(false);
        }

        /// <summary>
        /// Always resolves to a Default.aspx link for the Index page, never the bare base path.
        /// </summary>
        public static string IndexPageIgnoreHome(bool keepUrl)
        {
            return GetPageIgnoreHomepage(PageType.Index, keepUrl);
        }

        public static string CareerPage()
        {
            return CareerPage(false);
        }

        public static string CareerPage(bool keepUrl)
        {
            return GetPage(PageType.Career, keepUrl);
        }

        public static string UsefulInfoPage()
        {
            return UsefulInfoPage(false);
        }

        public static string UsefulInfoPage(bool keepUrl)
        {
            return GetPage(PageType.UsefulInformation, keepUrl);
        }

        public static string ContactUsPage()
        {
            return ContactUsPage(false);
        }

        public static string ContactUsPage(bool keepUrl)
        {
            return GetPage(PageType.ContactUs, keepUrl);
        }

        public static string BuyersGuidePage()
        {
            return BuyersGuidePage(false);
        }

        public static string BuyersGuidePage(bool keepUrl)
        {
            return GetPage(PageType.BuyersGuide, keepUrl);
        }

        public static string RentersGuidePage()
        {
            return RentersGuidePage(false);
        }

        public static string RentersGuidePage(bool keepUrl)
        {
            return GetPage(PageType.RentersGuide, keepUrl);
        }
        
        public static string SellersGuidePage()
        {
            return SellersGuidePage(false);
        }

        public static string SellersGuidePage(bool keepUrl)
        {
            return GetPage(PageType.SellersGuide, keepUrl);
        }

        public static string RecentlySold()
        {
            return RecentlySold(false);
        }

        public static string RecentlySold(bool keepUrl)
        {
            return GetPage(PageType.RecentlysoldProperties, keepUrl);
        }
        public static string OpenHouses()
        {
            return OpenHouses(false);
        }

        public static string OpenHouses(bool keepUrl)
        {
            return GetPage(PageType.OpenHouses, keepUrl);
        }

        public static string InvestmentOportunitiesPage()
        {
            return InvestmentOportunitiesPage(false);
        }

        public static string InvestmentOportunitiesPage(bool keepUrl)
        {
            return GetPage(PageType.InvestmentOpportunities, keepUrl);
        }

        public static string AssociatesPage()
        {
            return AssociatesPage(false);
        }

        public static string AssociatesPage(bool keepUrl)
        {
            return GetPage(PageType.Associates, keepUrl);
        }

        public static string ResourcesPage()
        {
            return ResourcesPage(false);
        }

        public static string ResourcesPage(bool keepUrl)
        {
            return GetPage(PageType.Resources, keepUrl);
        }

        public static string WebsiteListingsPage()
        {
            return WebsiteListingsPage(false);
        }

        public static string WebsiteListingsPage(bool keepUrl)
        {
            return GetPage(PageType.WebsiteListings, keepUrl);
        }

        public static string InternationalRealEstatePage()
        {
            return InternationalRealEstatePage(false);
        }

        public static string InternationalRealEstatePage(bool keepUrl)
        {
            return GetPage(PageType.InternationalRealEstate, keepUrl);
        }

        public static string CondoAndCoopGuidePage()
        {
            return CondoAndCoopGuidePage(false);
        }

        public static string CondoAndCoopGuidePage(bool keepUrl)
        {
            return GetPage(PageType.CondoAndCoopGuide, keepUrl);
        }

        public static string CommercialRealEstateGuidePage()
        {
            return CommercialRealEstateGuidePage(false);
        }

        public static string CommercialRealEstateGuidePage(bool keepUrl)
        {
            return GetPage(PageType.CommercialRealEstateGuide, keepUrl);
        }
        public static string MarketEvaluationPage()
        {
            return MarketEvaluationPage(false);
        }
        public static string MarketEvaluationPage(bool keepUrl)
        {
            return GetPage(PageType.FreeMarketEvaluation, keepUrl);
        }
        
        public static string CommunityGuidePage()
        {
            return CommunityGuidePage(false);
        }

        public static string CommunityGuidePage(bool keepUrl)
        {
            return GetPage(PageType.CommunityGuide, keepUrl);
        }

        public static string PropertySearchGuidePage()
        {
            return PropertySearchGuidePage(false);
        }

        public static string PropertySearchGuidePage(bool keepUrl)
        {
            return GetPage(PageType.PropertySearchGuide, keepUrl);
        }

        public static string RelocationGuidePage()
        {
            return RelocationGuidePage(false);
        }

        public static string RelocationGuidePage(bool keepUrl)
        {
            return GetPage(PageType.RelocationGuide, keepUrl);
        }

        public static string SchoolGuidePage()
        {
            return SchoolGuidePage(false);
        }

        public static string SchoolGuidePage(bool keepUrl)
        {
            return GetPage(PageType.SchoolGuide, keepUrl);
        }

        /// <summary>
        /// Returns an empty string without looking up any page.
        /// </summary>
        public static string TestimonialsPage()
        {
            return "";
        }

        /// <summary>
        /// These are the query string key names used across the class. They are public static and
        /// not readonly, so assigning one changes the key for every caller in the application
        /// domain.
        /// </summary>
        public static string PAGE_ID = "PageId";
        public static string SITE_ID = "SiteId";
        public static string LISTING_ID = "ListingId";
        /// <summary>
        /// Every link built by GetPage starts with this relative file name. FullRunningPage adds
        /// the base path in front of it.
        /// </summary>
        private static string RUNNING_PAGE = "Default.aspx";
        /// <summary>
        /// This value is only exposed through RunningAdminPage.
        /// </summary>
        private static string RUNNING_ADMINPAGE = "Administration/Main.aspx";

        /// <summary>
        /// Reads "CurrentSiteAliasId", not a key held in one of the constants above. Non-numeric
        /// text leaves the result at 0, because TryParse sets its out value to 0 when it fails.
        /// </summary>
        public static int SiteAliasId
        {
            get
            {
                var res = 0;
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["CurrentSiteAliasId"]))
                {
                    int.TryParse(HttpContext.Current.Request.QueryString["CurrentSiteAliasId"], out res);
                }
                return res;
            }
        }


        /// <summary>
        /// A missing, non-numeric or out-of-range SiteId gives 0. So does a call made outside a
        /// request, because the catch-all also catches the NullReferenceException from
        /// HttpContext.Current.
        /// </summary>
        public static int SiteID
        {
            get
            {
                try
                {
                    return int.Parse(HttpContext.Current.Request.QueryString[SITE_ID]);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gives 0 when PageId is absent or not an int. The catch block also returns 0 when no
        /// HttpContext is available.
        /// </summary>
        public static int PageID
        {
            get
            {
                var result = 0;
                try
                {

                    if (!string.IsNullOrEmpty(HttpContext.Current.Request.QueryString[PAGE_ID]))
                    {
                        if (int.TryParse(HttpContext.Current.Request.QueryString[PAGE_ID], out result))
                            return result;
                    }
                }
                catch
                {
                    return result;
                }

                return result;
            }
        }

        /// <summary>
        /// Reads the "MlsId" setting of the given site and returns -1 when it is missing or not an
        /// int. For example, "abc" gives -1. There is no try block here, so an exception from the
        /// settings lookup reaches the caller.
        /// </summary>
        public static int DefaultMLS_ID(int siteId)
        {
            int result;
            Setting set = Setting.SelSettingBySiteIdSettingsKey(siteId, "MlsId");

            if (set != null && int.TryParse(set.Value, out result))
            {
                return result;
            }

            return -1;
        }
        /// <summary>
        /// Like DefaultMLS_ID but for the request's SiteID. A thrown exception gives 0, so -1
        /// (missing or unparsable setting) can be told apart from 0 (lookup failed).
        /// </summary>
        public static int DefaultMLSID
        {
            get
            {
                try
                {
                    int result;
                    Setting set =
                        Setting.SelSettingBySiteIdSettingsKey(SiteID, "MlsId");
                    if (set != null && int.TryParse(set.Value, out result))
                    {
                        return result;
                    }
                    return -1;
                }
                catch
                {
                    return 0;
                }
            }
        }

        //shareThis variables
        #region ShareThis
        [Serializable]
        public class ShareThis
        {
            /// <summary>
            /// Starts with an empty publisher and an empty list, so the fallback object never has
            /// null members.
            /// </summary>
            public ShareThis()
            {
                ServicePublisher = "";
                Elements = new List<ShareThisElement>();
            }

            /// <summary>
            /// Parses text shaped like "pub@a|A#b|B" into publisher "pub" and two elements, a/A and
            /// b/B. Input without "@", or with a segment that has no "|", throws
            /// IndexOutOfRangeException, and so does an empty segment such as one left by a
            /// trailing "#". Parts after a second "@" or a second "|" are ignored.
            /// </summary>
            public ShareThis(string input)
                : this()
            {
                string[] tmpAllElements = input.Split('@');
                ServicePublisher = tmpAllElements[0];
                string[] tmpElements = tmpAllElements[1].Split('#');
                foreach (var element in tmpElements)
                {
                    var tmpOneelement = element.Split('|');
                    Elements.Add(new ShareThisElement()
                    {
                        Service = tmpOneelement[0],
                        ServiceText = tmpOneelement[1]
                    });
                }
            }

            public string ServicePublisher { get; set; }

            public List<ShareThisElement> Elements { get; set; }
        }
        [Serializable]
        public class ShareThisElement
        {
            public string Service { get; set; }

            public string ServiceText { get; set; }
        }

        /// <summary>
        /// The setting must be exactly "On", because string.Equals is ordinal and case-sensitive.
        /// "on", a missing setting, and any exception all give false.
        /// </summary>
        public static bool UseShareThis
        {
            get
            {
                try
                {
                    Setting setting =
                        Setting.SelSettingBySiteIdSettingsKey(SiteID, "UseShareThis");
                    if (setting != null && "On".Equals(setting.Value))
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Creates a new object on each read from the current setting value. A missing setting
        /// (null dereference) or badly shaped text makes the constructor throw, and the catch
        /// returns an empty ShareThis.
        /// </summary>
        public static ShareThis ShareThisElements
        {
            get
            {
                try
                {
                    Setting setting =
                        Setting.SelSettingBySiteIdSettingsKey(SiteID, "ShareThisElements");
                    return new ShareThis(setting.Value);
                }
                catch
                {
                    return new ShareThis();
                }
            }
        } 
        #endregion

        /// <summary>
        /// Uses the same rule as UseShareThis: only an exact "On" turns the plugin on, and failures
        /// give false.
        /// </summary>
        public static bool UseCrowdPricePlugin
        {
            get
            {
                try
                {
                    Setting setting =
                        Setting.SelSettingBySiteIdSettingsKey(SiteID, "UseCrowdPricePlugin");
                    if (setting != null && "On".Equals(setting.Value))
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns -1 when the setting is missing or not an int, and 0 when the lookup throws,
        /// which matches DefaultMLSID.
        /// </summary>
        public static int CrowdPricePluginId
        {
            get
            {
                try
                {
                    int result;
                    Setting set =
                        Setting.SelSettingBySiteIdSettingsKey(SiteID, "CrowdPricePluginId");

                    if (set != null && int.TryParse(set.Value, out result))
                    {
                        return result;
                    }

                    return -1;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public static string RunningPage
        {
            get { return RUNNING_PAGE; }
        }
        public static string RunningAdminPage
        {
            get { return RUNNING_ADMINPAGE; }
        }

        /// <summary>
        /// Ends in "?", so callers can append "key=value" pairs directly, for example
        /// "{base}/Default.aspx?PageId=3".
        /// </summary>
        public static string FullRunningPage
        {
            get
            {
                return string.Format("{0}/{1}?", RewriterUrlUtil.GetFullBasePath(), RunningPage);
            }
        }

        /// <summary>
        /// Sets, replaces or removes one key in a URL's text. For example,
        /// "Default.aspx?PageId=5&amp;Page=2" with key "page" and value "3" gives
        /// "Default.aspx?PageId=5&amp;Page=3". The same URL with value "" removes the pair and
        /// gives "Default.aspx?PageId=5". A URL without "?" gets "?key=value" appended.
        /// </summary>
        public static string UpdateQueryString(string urlAddress, string queryStringKey, string newQueryStringValue)
        {
            string querystring =
                (urlAddress.IndexOf('?') < 0)
                    ? ""
                    : urlAddress.Substring(urlAddress.IndexOf('?') + 1);
            string newquerystring = string.Empty;
            bool found = false;

            // Pairs whose value is empty are dropped before parsing, so "a=&b=2" keeps only "b=2";
            // so are pairs with no "=".
            foreach (var s in querystring.Split(new[] { "&" }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Contains("=") && s.Split('=')[1] != ""))
            {
                // The pair is split at its first "=" only, so a value that itself holds "=" stays
                // whole in parts[1].
                string[] parts = s.Split(new[] { '=' }, 2);
                // The key is matched ignoring case, but parts[0] is written back, so the pair
                // keeps the casing it had in the URL. Every matching pair is handled, so
                // duplicates are each replaced or each dropped.
                if (parts[0].Equals(queryStringKey, StringComparison.OrdinalIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(newQueryStringValue))
                    {
                        parts[1] = newQueryStringValue;
                        found = true;
                        if (!string.IsNullOrEmpty(newquerystring))
                            newquerystring += "&";
                        newquerystring += string.Join("=", parts);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(newquerystring))
                        newquerystring += "&";
                    newquerystring += string.Join("=", parts);
                }
            }
            // The key is appended at the end only when no existing pair matched and the new value
            // is non-empty.
            if (!found && !string.IsNullOrEmpty(newQueryStringValue))
            {
                if (!string.IsNullOrEmpty(newquerystring))
                    newquerystring += "&";
                newquerystring += queryStringKey + "=" + newQueryStringValue;
            }
            // The result always contains "?", even when no pairs remain, as in "Default.aspx?".
            // Text after a "#" is not split off and stays part of the last pair.
            return
                (urlAddress.IndexOf('?') > -1 ? urlAddress.Substring(0, urlAddress.IndexOf('?')) : urlAddress) + "?" + newquerystring;
        }

        /// <summary>
        /// Returns the value of the first pair whose key matches ignoring case. It returns "" when
        /// the URL has no "?", the key is absent, or its value is empty. For example,
        /// "x.aspx?SiteId=4&amp;PageId=9" with "pageid" gives "9".
        /// </summary>
        public static string GetQueryString(string urlAddress, string queryStringKey)
        {
            string querystring =
                (urlAddress.IndexOf('?') < 0)
                    ? ""
                    : urlAddress.Substring(urlAddress.IndexOf('?') + 1);
            string result = string.Empty;

            // The same filter runs here as in UpdateQueryString: pairs with empty values or no
            // "=" are ignored.
            foreach (var s in querystring.Split(new[] { "&" }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Contains("=") && s.Split('=')[1] != ""))
            {
                string[] parts = s.Split(new[] { '=' }, 2);
                if (parts[0].Equals(queryStringKey, StringComparison.OrdinalIgnoreCase))
                {
                    result = parts[1];
                    break;
                }
            }

            return result;
        }

        public static string UpdateQueryStringIfSetting(string urlAddress, string queryKey, string newQueryStringValue, string settingKey)
        {
            string url = urlAddress;
            // The flag is a per-site setting read for the request's SiteID. Only "true" in any
            // casing enables the update; otherwise the URL is returned unchanged.
            string urlParams = Setting.SiteSettings(SiteID).Key(settingKey);
            if (!string.IsNullOrEmpty(urlParams) && urlParams.Equals("true", StringComparison.InvariantCultureIgnoreCase))
                url = UpdateQueryString(urlAddress, queryKey, newQueryStringValue);
            return url;
        }


        /// <summary>
        /// Edits the current request's query string text, not a URL. If the key is present, a blank
        /// or whitespace value removes the pair and any other value replaces it. If the key is
        /// absent, a non-blank value is appended. For example, "SiteId=2&amp;PageId=5" with PageId
        /// "8" gives "SiteId=2&amp;PageId=8". The lookarounds keep "PageId=5" from matching inside
        /// "PageId=50".
        /// </summary>
        private static string UpdateQueryStringItem(HttpRequest httpRequest, string queryStringKey, string newQueryStringValue)
        {
            string currentQueryString = httpRequest.QueryString.ToString();
            if (httpRequest.QueryString[queryStringKey] != null)
            {
                string oldQueryStringValue = queryStringKey + "=" + httpRequest.QueryString[queryStringKey];
                string newReplaceQueryStringValue = queryStringKey + "=" + newQueryStringValue;
                if (newQueryStringValue.Trim() == "")
                {
                    // The old pair is matched as literal text and only as a whole pair. The
                    // first replace removes the pair where it follows another one.
                    currentQueryString = Regex.Replace(currentQueryString, "&" + Regex.Escape(oldQueryStringValue) + "(?![^&])", "", RegexOptions.IgnoreCase);
                    // The second replace removes the pair at the start of the string when more
                    // pairs follow it.
                    currentQueryString = Regex.Replace(currentQueryString, "^" + Regex.Escape(oldQueryStringValue) + "&", "", RegexOptions.IgnoreCase);
                    // The third replace clears a query string that held only this pair.
                    currentQueryString = Regex.Replace(currentQueryString, "^" + Regex.Escape(oldQueryStringValue) + "$", "", RegexOptions.IgnoreCase);
                }
                else
                {
                    // Every case-insensitive whole pair "key=oldvalue" is replaced, never a part
                    // of a longer pair.
                    currentQueryString = Regex.Replace(currentQueryString, "(?<![^&])" + Regex.Escape(oldQueryStringValue) + "(?![^&])", newReplaceQueryStringValue, RegexOptions.IgnoreCase);
                }
            }
            else
            {
                // A blank or whitespace-only value adds nothing when the key is absent.
                if (newQueryStringValue.Trim() != "")
                {
                    // With no existing parameters the pair is added alone, while a non-empty
                    // string gets "&". Callers put "?" before the result.
                    if (httpRequest.QueryString.Count == 0)
                    {
                        currentQueryString += queryStringKey + "=" + newQueryStringValue;
                    }
                    else
                    {
                        currentQueryString += "&" + queryStringKey + "=" + newQueryStringValue;
                    }
                }
            }

            return currentQueryString;
        }

        /// <summary>
        /// When the site redirects details links and the listing has a property website URL, that
        /// URL is returned as it stands. Otherwise the current query string is kept with a new
        /// PageId, and Page is set to the listing's 1-based position across result pages. For
        /// example, page index 2, size 10 and item 3 give 24. SearchType takes featuredListings, or
        /// websiteListings when that is null. An empty string removes SearchType.
        /// </summary>
        public static string GetDetailsHref(object dataItem, PageType pageType, int currentPageIndex, int pageSize, int itemIndex, string featuredListings, string websiteListings, string defaultOrderBy)
        {
            string href = string.Empty;
            if (Setting.RedirectDetailsLinkToPropertyWebsite(SiteID) && !string.IsNullOrEmpty(PropertyWebsite.CurrentPropertyWebsitesCached(SiteID).GetURL(Utils.GetValue(dataItem, "ListingId"))))
                href = PropertyWebsite.CurrentPropertyWebsitesCached(SiteID).GetURL(Utils.GetValue(dataItem, "ListingId"));
            else
            {
                // SEOAddress is written as "ListingName--cleaned address" and only when the site's
                // "ShowAddressForSEO_URL" setting is "true". defaultOrderBy is appended last as
                // raw text after "&", so it must already be a key=value pair.
                href =
                    UpdateQueryStringIfSetting(
                        UpdateQueryString(
                            UpdateQueryString(GetPage(pageType, true), "Page", ((currentPageIndex * pageSize) + itemIndex + 1).ToString()),
                            "SearchType", featuredListings ?? websiteListings),
                        "SEOAddress", string.Format("{0}--{1}", Utils.GetValue(dataItem, "Listing.ListingName"), CleanAddress(Utils.GetValue(dataItem, "ListingFullAddress").ToString())),
                        "ShowAddressForSEO_URL")
                    + "&" + defaultOrderBy;
            }

            return href;
        }

        /// <summary>
        /// The replacements run in order, so spaces become "-" before "--" is collapsed. For
        /// example, "12 Main St., #4" becomes "12-Main-St-4". The "--" collapse runs once, so pairs
        /// of hyphens produced later by replacing "/" or removing "&amp;" stay in the result.
        /// </summary>
        public static string CleanAddress(string fullAddress)
        {
            return fullAddress
                .Replace("#", "")
                .Replace(" ", "-")
                .Replace(".", "")
                .Replace(",", "")
                .Replace("--", "-")
                .Replace("/", "-")
                .Replace("&", "");
        }

    }
}
