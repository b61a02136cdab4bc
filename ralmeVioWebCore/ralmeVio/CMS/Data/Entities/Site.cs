/*
 * Builds a site from its "Site" row together with its pages and aliases, and serves it from the
 * application cache keyed by site id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ralmeVio.CMS.Data.Entities
{
    /// <summary>
    /// A site, read from a "Site" row of the data file, with its pages and aliases.
    /// </summary>
    [Serializable]
    public class Site
    {
        public int Id { get; set; }

        /// <summary>
        /// Null when the row has no DefaultPageId attribute.
        /// </summary>
        public int? DefaultPageId { get; set; }

        public string WebMasterEmail { get; set; }

        public string HomeUrl { get; set; }

        public List<Page> SitePages { get; set; }

        public List<SiteAlias> SiteAlias { get; set; }

        /// <summary>
        /// Null when no site has this id.
        /// </summary>
        public static Site GetSiteById(int siteId)
        {
            // A missing site is not cached, since null is never inserted, so each lookup of an
            // unknown id reads the file again.
            return new DataCore.CacheUtil(DataCore.CacheUtil<Site>.AsToken("Site")).GetFromCache(string.Format("Site:{0}", siteId), () => GetSiteByIdNoCache(siteId));
        }

        public static Site GetSiteByIdNoCache(int siteId)
        {
            // When ids repeat, the first row with this id wins.
            var row = SiteDataFile.Rows("Site").FirstOrDefault(e => (int)e.Attribute("Id") == siteId);
            if (row == null)
                return null;
            return new Site
            {
                Id = siteId,
                DefaultPageId = (int?)row.Attribute("DefaultPageId"),
                WebMasterEmail = (string)row.Attribute("WebMasterEmail"),
                HomeUrl = (string)row.Attribute("HomeUrl"),
                SitePages = Page.SitePagesOf(siteId),
                SiteAlias = Entities.SiteAlias.AliasesOf(siteId)
            };
        }
    }
}
