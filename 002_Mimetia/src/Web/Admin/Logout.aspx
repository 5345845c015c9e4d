<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Admin.Logout" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>退出</title>
</head>
<body>
<p><a href="Login.aspx">重新登录</a></p>
</body>
</html>
