<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.IsExist" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>提示 - <%=WebName%></title>
</head>
<body>
<p>抱歉，此用户名已经被注册，请换个用户名再试。</p>
<p><a href="Register.aspx">返回注册</a></p>
</body>
</html>
