<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Inc.MyVipLeft" %>
<% string myVip = Request.ApplicationPath.TrimEnd('/') + "/MyVip/"; %>
<ul>
<li><a href="<%=myVip%>frame.aspx">VIP会员中心</a></li>
<li><a href="<%=myVip%>MyVipRentSell.aspx">我的出租出售</a></li>
<li><a href="<%=myVip%>MyNeed.aspx">我的求租求购</a></li>
<li><a href="<%=myVip%>MyNewHouse.aspx">我的楼盘</a></li>
<li><a href="<%=myVip%>UpdateVipUserInfo.aspx">修改公司资料</a></li>
<li><a href="<%=myVip%>UpdateAdvVipUserInfo.aspx">公司简介、招聘和Logo</a></li>
<li><a href="<%=Request.ApplicationPath.TrimEnd('/')%>/Logout.aspx">退出</a></li>
</ul>
