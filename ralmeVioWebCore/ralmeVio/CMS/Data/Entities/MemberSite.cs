using System;
using System.Collections.Generic;
using System.Linq;

namespace ralmeVio.CMS.Data.Entities
{
    /// <summary>
    /// A member (agent) shown on a site ("MemberSite" row), with the alias of the profile address.
    /// </summary>
    [Serializable]
    public class MemberSite
    {
        public int SiteId { get; set; }

        public int MemberId { get; set; }

        public string Alias { get; set; }

        public static List<MemberSite> ListForRewrite()
        {
            return SiteDataFile.Rows("MemberSite").Select(row => new MemberSite
            {
                SiteId = (int)row.Attribute("SiteId"),
                MemberId = (int)row.Attribute("MemberId"),
                Alias = (string)row.Attribute("Alias")
            }).ToList();
        }
    }
}
