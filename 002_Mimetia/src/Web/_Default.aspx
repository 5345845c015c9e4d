<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web._Default" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>Default</title>
</head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
