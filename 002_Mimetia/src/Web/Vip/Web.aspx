<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Vip.Web" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>企业网站</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h1><asp:Label id="lblCompany" runat="server" /></h1>
<p><% if (LogoImgPath != null && LogoImgPath != "") { %><img src="<%=AppPath%>/UploadVipImages/<%=LogoImgPath%>" width="120" height="60" alt="Logo"><% } else { %><asp:Image id="imgLogo" runat="server" Width="120" Height="60" AlternateText="Logo" /><% } %></p>
<h3>企业简介</h3>
<div><asp:Label id="lblIntro" runat="server" /></div>
<h3>招聘信息</h3>
<div><asp:Label id="lblJobInfo" runat="server" /></div>
<h3>联系方式</h3>
<table>
<tr><td>地址</td><td><asp:Label id="lblAddr" runat="server" /></td></tr>
<tr><td>联系人</td><td><asp:Label id="lblLinkMan" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:Label id="lblTel" runat="server" /></td></tr>
<tr><td>传真</td><td><asp:Label id="lblFax" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:Label id="lblPost" runat="server" /></td></tr>
<tr><td>Email</td><td><asp:Label id="lblEmail" runat="server" /></td></tr>
<tr><td>网址</td><td><asp:Label id="lblUrl" runat="server" /></td></tr>
</table>
<hr>
<p><a href="<%=AppPath%>/index.aspx"><asp:Literal id="litWebName" runat="server" /></a> <asp:Literal id="litWebUrl" runat="server" /></p>
</form>
</body>
</html>
