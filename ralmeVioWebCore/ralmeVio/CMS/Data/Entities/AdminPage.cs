using System.Collections;

namespace ralmeVio.CMS.Data.Entities
{
    /// <summary>
    /// A page of a site's administration ("AdminPage" row); the one aliased "Default.aspx" is the
    /// administration's start page.
    /// </summary>
    public class AdminPage
    {
        /// <summary>
        /// Upper-case alias to admin page id.
        /// </summary>
        public static Hashtable AdminPagesAlias(int siteId)
        {
            var result = new Hashtable();
            foreach (var row in SiteDataFile.Rows("AdminPage"))
            {
                if ((int)row.Attribute("SiteId") == siteId)
                    result[((string)row.Attribute("PageAlias")).ToUpper()] = (int)row.Attribute("Id");
            }
            return result;
        }
    }
}
