<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.test.test1" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>广告代码</title>
</head>
<body>
<form id="form1" runat="server">
<asp:GridView id="Gridview1" runat="server" />
</form>
</body>
</html>
