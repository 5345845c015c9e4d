<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Inc.AdminFooter" %>
<hr>
<p><a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/Index.aspx">返回管理中心</a> | Copyright &copy; <%=System.Configuration.ConfigurationManager.AppSettings["Jalrirex_WebName"]%></p>
