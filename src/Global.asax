<%@ Application Inherits="TorlaNia.MvcApplication" %>
