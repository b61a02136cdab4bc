using System;
using System.Collections.Generic;
using System.Linq;

namespace ralmeVio.CMS.Data.Entities
{
    /// <summary>
    /// A development shown on a site ("DevelopmentSite" row), with the alias of its address.
    /// </summary>
    [Serializable]
    public class DevelopmentSite
    {
        public int Id { get; set; }

        public int SiteId { get; set; }

        public string Alias { get; set; }

        public static List<DevelopmentSite> ListForRewrite()
        {
            return SiteDataFile.Rows("DevelopmentSite").Select(row => new DevelopmentSite
            {
                Id = (int)row.Attribute("Id"),
                SiteId = (int)row.Attribute("SiteId"),
                Alias = (string)row.Attribute("Alias")
            }).ToList();
        }

        /// <summary>
        /// The ids of the sites that show developments.
        /// </summary>
        public static List<int> ListSites()
        {
            return ListForRewrite().Select(d => d.SiteId).Distinct().ToList();
        }
    }
}
