using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ralmeVio.CMS.Data.Entities
{
    /// <summary>
    /// A public page of a site ("Page" row): its type (a PageType name) and its alias, the path
    /// it answers on below the site's base URL.
    /// </summary>
    [Serializable]
    public class Page
    {
        public int Id { get; set; }

        public int SiteId { get; set; }

        public PageType PageType { get; set; }

        public string PageAlias { get; set; }

        private static List<Page> AllPages()
        {
            return SiteDataFile.Rows("Page").Select(row => new Page
            {
                Id = (int)row.Attribute("Id"),
                SiteId = (int)row.Attribute("SiteId"),
                PageType = (PageType)Enum.Parse(typeof(PageType), (string)row.Attribute("PageType")),
                PageAlias = (string)row.Attribute("PageAlias")
            }).ToList();
        }

        internal static List<Page> SitePagesOf(int siteId)
        {
            return AllPages().Where(p => p.SiteId == siteId).ToList();
        }

        public static Page GetPageById(int pageId)
        {
            return AllPages().FirstOrDefault(p => p.Id == pageId);
        }

        public static List<Page> GetPagesByType(PageType pageType)
        {
            return AllPages().Where(p => p.PageType == pageType).ToList();
        }

        /// <summary>
        /// Upper-case alias to page id, for the site's pages that have an alias.
        /// </summary>
        public static Hashtable PagesAlias(int siteId)
        {
            var result = new Hashtable();
            foreach (var page in SitePagesOf(siteId).Where(p => !string.IsNullOrEmpty(p.PageAlias)))
                result[page.PageAlias.ToUpper()] = page.Id;
            return result;
        }

        /// <summary>
        /// Alias as written to page id, for the site's pages that have an alias.
        /// </summary>
        public static Dictionary<string, int> DictionaryPagesAlias(int siteId)
        {
            var result = new Dictionary<string, int>();
            foreach (var page in SitePagesOf(siteId).Where(p => !string.IsNullOrEmpty(p.PageAlias)))
                result[page.PageAlias] = page.Id;
            return result;
        }

        public static List<KeyValuePair<PageType, int>> DictionaryPagesTypes(int siteId)
        {
            return SitePagesOf(siteId).Select(p => new KeyValuePair<PageType, int>(p.PageType, p.Id)).ToList();
        }
    }
}
