<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<html>
<body>
<form id="criteria" method="post" action="<%: Url.Action("Search") %>">
<div>
Name <input name="query[0].Name" />
or <select name="query[0].CommonPropertyName" class="CommonProperties"></select>
<select name="query[0].Condition" class="Conditions"></select>
<select name="query[0].Type" class="ValueTypes"></select>
Value <input name="query[0].Value" />
<input type="checkbox" name="query[0].Required" /> Required
<input type="checkbox" name="query[0].IsNull" /> Is null
</div>
<button type="button">Add row</button>
<input type="submit" value="Search" />
</form>
<script src="<%: Url.Content("~/Content/Jscript1.js") %>"></script>
<script>criteria.init(document.getElementById("criteria"));</script>
</body>
</html>
