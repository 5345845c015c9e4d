<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.AD.OpenAD" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>广告</title>
</head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
