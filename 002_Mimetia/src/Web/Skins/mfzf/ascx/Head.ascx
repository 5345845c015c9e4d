<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Inc.Head" %>
<div>
<a href="<%=appPath%>/index.aspx">首页</a> |
<a href="<%=appPath%>/houseList.aspx?type=1">出租</a> |
<a href="<%=appPath%>/houseList.aspx?type=2">出售</a> |
<a href="<%=appPath%>/NeedList.aspx?type=1">求租</a> |
<a href="<%=appPath%>/NeedList.aspx?type=2">求购</a> |
<a href="<%=appPath%>/Search.aspx">搜索</a> |
<a href="<%=appPath%>/NewHouse/index.aspx">新楼盘</a> |
<a href="<%=appPath%>/News/Index.aspx">新闻</a> |
<a href="<%=appPath%>/Feedback/Index.aspx">留言</a> |
<a href="<%=appPath%>/Vip/Apply.aspx">VIP申请</a> |
<a href="<%=appPath%>/Register.aspx">注册</a> |
<a href="<%=appPath%>/Login.aspx">登录</a>
</div>
<hr>
