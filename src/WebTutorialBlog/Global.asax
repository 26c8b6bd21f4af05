<%@ Application Inherits="WebTutorialBlog.MvcApplication" %>
