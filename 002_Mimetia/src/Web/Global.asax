<%@ Application Inherits="Mimetia.Web.Global" Language="C#" %>
