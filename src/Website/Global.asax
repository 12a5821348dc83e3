<%@ Application Inherits="FindPages.MvcApplication" %>
