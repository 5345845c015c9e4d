<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Inc.Left" %>
<div>
<b>房源信息</b><br>
<a href="<%=Mimetia.Core.Public.AppPath%>/houseList.aspx?type=1">出租</a><br>
<a href="<%=Mimetia.Core.Public.AppPath%>/houseList.aspx?type=2">出售</a><br>
<a href="<%=Mimetia.Core.Public.AppPath%>/NeedList.aspx?type=1">求租</a><br>
<a href="<%=Mimetia.Core.Public.AppPath%>/NeedList.aspx?type=2">求购</a><br>
<a href="<%=Mimetia.Core.Public.AppPath%>/Search.aspx">搜索</a><br>
<a href="<%=Mimetia.Core.Public.AppPath%>/my/Index.aspx">会员中心</a>
</div>
