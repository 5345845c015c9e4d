<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Admin.Inc.AdminVipHeader" %>
<p><a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/Index.aspx">管理中心</a> &gt; VIP管理：<a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/Vip/Index.aspx">VIP会员</a> | <a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/Vip/ManageNewHouse.aspx">楼盘推荐</a> | <a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Admin/Vip/ManageLpTextTj.aspx">文本推荐</a></p>
<hr>
