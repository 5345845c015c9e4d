<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Vip.Stop" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>帐户已停用</title>
</head>
<body>
<form id="form1" runat="server">
<h1>帐户已停用</h1>
<p>您的VIP帐户已被停用，如有疑问请与网站管理员联系。</p>
<p><a href="../index.aspx">返回首页</a></p>
</form>
</body>
</html>
