<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.test.testJS" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>JS</title>
</head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
