<%@ Page Language="C#" %>
<%@ Import Namespace="ralmeVio.Web.Core" %>
<%-- The one page of the example: Global.asax has rewritten the SEO address to
     Default.aspx?SiteId=..&PageId=.. (and the filters the address carried). --%>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Web core example</title>
</head>
<body>
    <h1><%: syriVoResourceManager.GetTitleString("Welcome") %></h1>
    <p>SiteId: <%: RewriteUrlHelper.SiteID %></p>
    <p>PageId: <%: RewriteUrlHelper.PageID %></p>
    <p>Internal address: <%: Request.Url.PathAndQuery %></p>
    <% var seoLink = RewriterUrlUtil.ToSeoUrl("Default.aspx?" + HttpUtility.UrlDecode(Request.QueryString.ToString())); %>
    <p>This page's SEO link: <a href="<%: seoLink %>"><%: seoLink %></a></p>
</body>
</html>
