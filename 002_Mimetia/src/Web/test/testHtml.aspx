<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.test.testHtml" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>HTML</title>
</head>
<body>
<form id="form1" runat="server">
<asp:Repeater id="ReptText" runat="server" />
</form>
</body>
</html>
