/*
 * Reads a site's listing websites from "PropertyWebsite" rows and keeps them in the application
 * cache per site; GetURL then finds a listing's URL by comparing ids as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ralmeVio.CMS.Data.Entities
{
    /// <summary>
    /// A listing's own website ("PropertyWebsite" row).
    /// </summary>
    [Serializable]
    public class PropertyWebsite
    {
        public int SiteId { get; set; }

        public int ListingId { get; set; }

        public string Url { get; set; }

        public static PropertyWebsiteCollection CurrentPropertyWebsitesCached(int siteId)
        {
            // Cached under "Site:" plus the id. An empty collection is not null, so a site without
            // rows is cached too, and later changes to the file stay unseen while the entry lasts.
            return new DataCore.CacheUtil(DataCore.CacheUtil<PropertyWebsite>.AsToken("PropertyWebsite")).GetFromCache(string.Format("Site:{0}", siteId), () =>
                new PropertyWebsiteCollection(SiteDataFile.Rows("PropertyWebsite")
                    .Where(row => (int)row.Attribute("SiteId") == siteId)
                    .Select(row => new PropertyWebsite
                    {
                        SiteId = siteId,
                        ListingId = (int)row.Attribute("ListingId"),
                        Url = (string)row.Attribute("Url")
                    })));
        }
    }

    [Serializable]
    public class PropertyWebsiteCollection : List<PropertyWebsite>
    {
        public PropertyWebsiteCollection(IEnumerable<PropertyWebsite> websites) : base(websites) { }

        /// <summary>
        /// The website of the listing whose id reads as listingId, or null when it has none.
        /// </summary>
        public string GetURL(object listingId)
        {
            var id = string.Format("{0}", listingId);
            // An int 7 and the string "7" both match listing 7; no match gives null.
            return this.Where(w => w.ListingId.ToString() == id).Select(w => w.Url).FirstOrDefault();
        }
    }
}
