<%@ Application Inherits="RenvoRa.com.MvcApplication" %>
