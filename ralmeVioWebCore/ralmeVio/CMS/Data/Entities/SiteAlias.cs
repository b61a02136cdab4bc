using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ralmeVio.CMS.Data.Entities
{
    /// <summary>
    /// An address a site answers on ("SiteAlias" row): its base URL, the query pairs appended to
    /// every rewritten request (RouteValues) and the pairs used when no page is resolved
    /// (DefaultPage), both written like "&amp;PageId=10".
    /// </summary>
    [Serializable]
    public class SiteAlias
    {
        public int Id { get; set; }

        public int SiteId { get; set; }

        public string Url { get; set; }

        public string RouteValues { get; set; }

        public string DefaultPage { get; set; }

        private static SiteAlias FromRow(XElement row)
        {
            return new SiteAlias
            {
                Id = (int)row.Attribute("Id"),
                SiteId = (int)row.Attribute("SiteId"),
                Url = (string)row.Attribute("Url"),
                RouteValues = (string)row.Attribute("RouteValues"),
                DefaultPage = (string)row.Attribute("DefaultPage")
            };
        }

        internal static List<SiteAlias> AliasesOf(int siteId)
        {
            return SiteDataFile.Rows("SiteAlias").Select(FromRow).Where(a => a.SiteId == siteId).ToList();
        }

        public static SiteAlias GetSitesAliasByID(int id)
        {
            return SiteDataFile.Rows("SiteAlias").Select(FromRow).FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// Every alias as (upper-case URL, (alias id, site id)), in file order.
        /// </summary>
        public static List<KeyValuePair<string, KeyValuePair<int, int>>> SitesAliasCollection()
        {
            return SiteDataFile.Rows("SiteAlias").Select(FromRow)
                .Select(a => new KeyValuePair<string, KeyValuePair<int, int>>(a.Url.ToUpper(), new KeyValuePair<int, int>(a.Id, a.SiteId)))
                .ToList();
        }
    }
}
