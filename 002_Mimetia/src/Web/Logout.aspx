<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Logout" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>退出 - <%=WebName%></title>
</head>
<body>
</body>
</html>
