<%@ Page Inherits="FindPages._Default" %>
