<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.get_aspx_ver" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>ASP.NET</title>
</head>
<body>
<p>ASP.NET <%=System.Environment.Version%></p>
</body>
</html>
