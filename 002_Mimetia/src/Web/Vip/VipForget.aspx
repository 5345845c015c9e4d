<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Vip.VipForget" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>VIP会员找回登录信息</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h1>VIP会员找回登录信息</h1>
<p>请输入申请时填写的Email，登录信息将发送到该邮箱。</p>
<p>Email <input type="text" id="txtEmail" runat="server">
<asp:Button id="btnForget1" runat="server" Text="发送" /></p>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<p><a href="../Login.aspx">登录</a></p>
</form>
</body>
</html>
