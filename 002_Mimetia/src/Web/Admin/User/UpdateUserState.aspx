<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Admin.User.UpdateUserState" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>会员状态</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><asp:Label id="lblMsg" runat="server" /></p>
<p><a href="Index.aspx">返回会员列表</a></p>
</form>
</body>
</html>
