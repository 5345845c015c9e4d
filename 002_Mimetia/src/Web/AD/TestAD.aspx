<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.AD.TestAD" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>广告代码</title>
</head>
<body>
<form id="form1" runat="server">
<textarea rows="4" cols="80"><%=Server.HtmlEncode(adStr)%></textarea>
</form>
</body>
</html>
