<%@ Application Language="C#" %>
<%@ Import Namespace="ralmeVio.Web.Core" %>
<script runat="server">
    // Every request that is not a static file arrives at its SEO address and is rewritten to the
    // internal one (Default.aspx?SiteId=..&PageId=..) before the page runs.
    void Application_BeginRequest(object sender, EventArgs e)
    {
        if (!RewriterUrlUtil.IsStaticFile(Request.RawUrl))
        {
            Context.RewritePath(RewriterUrlUtil.FromSeoUrl(Request));
        }
    }
</script>
