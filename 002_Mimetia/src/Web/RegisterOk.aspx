<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.RegisterOk" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>注册成功 - <%=WebName%></title>
</head>
<body>
<h1>注册成功</h1>
<p>恭喜您成为<%=siteName%>的会员！</p>
<p><a href="Login.aspx">会员登录</a> | <a href="index.aspx">返回首页</a></p>
</body>
</html>
