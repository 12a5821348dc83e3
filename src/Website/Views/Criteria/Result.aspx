<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<html>
<body>
<ul>
<% foreach (FindPages.Models.ResultItem item in (System.Collections.IEnumerable)Model) { %>
<li><a href="<%: item.EditUrl %>"><%: item.PageName %></a></li>
<% } %>
</ul>
</body>
</html>
