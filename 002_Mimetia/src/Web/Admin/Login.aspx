<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Admin.Login" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>管理员登录 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h1>管理员登录</h1>
<p>用户名 <input type="text" id="txtUserName" runat="server"></p>
<p>密码 <input type="password" id="txtPassword" runat="server"></p>
<p><input type="submit" id="btnLogin" runat="server" value="登录"></p>
</form>
</body>
</html>
