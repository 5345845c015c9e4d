<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.test.testNewHouseHtml" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>楼盘HTML</title>
</head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
