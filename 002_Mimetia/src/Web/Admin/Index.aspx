<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Admin.Index" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>管理中心 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h1>管理中心</h1>
<p>欢迎您，<%=userName%> | <a href="Logout.aspx">退出</a></p>
<ul>
<li>新闻：<a href="Manage_News.aspx">新闻管理</a> <a href="Manage_Cat.aspx">新闻类别</a> <a href="Manage_Gg.aspx">公告管理</a></li>
<li>留言：<a href="Feedback/ManageLy.aspx">留言管理</a> <a href="Feedback/ManageCount.aspx">访问计数</a></li>
<li>广告：<a href="AD/Index.aspx">广告管理</a></li>
<li>VIP：<a href="Vip/Index.aspx">VIP会员</a> <a href="Vip/ManageNewHouse.aspx">楼盘推荐</a> <a href="Info/HouseOrder.aspx">看房预约</a></li>
<li>会员：<a href="User/Index.aspx">会员管理</a></li>
<li>系统：<a href="Config/WebSiteCfg.aspx">网站设置</a> <a href="Config/WebPageConfig.aspx">页面设置</a> <a href="Config/ManageArea.aspx">区域</a> <a href="Config/ManageHouseType.aspx">房屋类型</a> <a href="Config/ManageOtherType.aspx">其他类型</a> <a href="Config/ManageSkins.aspx">风格</a></li>
<li>管理员：<a href="ManageAccount.aspx">管理员列表</a> <a href="SaveAccount.aspx">添加管理员</a></li>
</ul>
<asp:Label id="lblFooter" runat="server" />
<asp:Label id="lblCopyright" runat="server" />
</form>
</body>
</html>
