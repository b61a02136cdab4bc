namespace ralmeVio.CMS.Data
{
    /// <summary>
    /// The site the current request was resolved to (set by the URL rewriter).
    /// </summary>
    public static class CacheUtil
    {
        public static int SiteId { get; set; }
    }
}
