<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.AdminSys.Inc.AdminInfoHeader" %>
<p><a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/Index.aspx">管理中心</a> &gt; 信息管理：<a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/Info/HouseOrder.aspx">看房预约</a> | <a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/User/Index.aspx">会员管理</a></p>
<hr>
