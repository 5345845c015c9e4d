<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Admin.Inc.AdminAdHeader" %>
<p><a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/Index.aspx">管理中心</a> | <a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/AD/Index.aspx">广告管理</a> | <a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/AD/AdCode.aspx">广告代码</a></p>
<h1>广告管理</h1>
