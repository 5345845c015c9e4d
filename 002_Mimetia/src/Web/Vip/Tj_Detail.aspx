<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Vip.Tj_Detail" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>推荐企业</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h2><asp:Label id="lblCompanyName" runat="server" /></h2>
<table>
<tr><td>地址</td><td><asp:Label id="lblAddr" runat="server" /></td></tr>
<tr><td>联系人</td><td><asp:Label id="lblLinkMan" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:Label id="lblTel" runat="server" /></td></tr>
<tr><td>传真</td><td><asp:Label id="lblFax" runat="server" /></td></tr>
<tr><td>邮编</td><td><asp:Label id="lblPost" runat="server" /></td></tr>
<tr><td>Email</td><td><asp:Label id="lblEmail" runat="server" /></td></tr>
<tr><td>网址</td><td><asp:Label id="lblUrl" runat="server" /></td></tr>
<tr><td>简介</td><td><asp:Label id="lblIntro" runat="server" /></td></tr>
</table>
<p><asp:Label id="Label1" runat="server" /><a href="javascript:window.close()">关闭</a></p>
</form>
</body>
</html>
