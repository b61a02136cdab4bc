using System;
using System.Linq;
using System.Xml.Linq;

namespace ralmeVio.CMS.Data.Entities
{
    /// <summary>
    /// A query string stored for a site ("QueryString" row), so an SEO URL can name it as "QS-id".
    /// </summary>
    [Serializable]
    public class QueryString
    {
        public int Id { get; set; }

        public int SiteId { get; set; }

        public string Value { get; set; }

        private static QueryString FromRow(XElement row)
        {
            return new QueryString
            {
                Id = (int)row.Attribute("Id"),
                SiteId = (int)row.Attribute("SiteId"),
                Value = (string)row.Attribute("Value")
            };
        }

        public static QueryString GetQueryStringBySiteIdAndId(int siteId, int id)
        {
            return SiteDataFile.Rows("QueryString").Select(FromRow).FirstOrDefault(q => q.SiteId == siteId && q.Id == id);
        }

        /// <summary>
        /// The site's stored query string with exactly this value; when there is none, a new one
        /// with the next free id is added to the data file.
        /// </summary>
        public static QueryString GetQueryStringOrAddNewBySiteIdAndValue(int siteId, string value)
        {
            return FromRow(SiteDataFile.FindOrAppend("QueryString",
                row => (int)row.Attribute("SiteId") == siteId && (string)row.Attribute("Value") == value,
                rows => new XElement("QueryString",
                    new XAttribute("Id", rows.Select(r => (int)r.Attribute("Id")).DefaultIfEmpty(0).Max() + 1),
                    new XAttribute("SiteId", siteId),
                    new XAttribute("Value", value))));
        }
    }
}
