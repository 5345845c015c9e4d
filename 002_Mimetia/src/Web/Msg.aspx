<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Msg" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>提示 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><asp:Label id="lblMsg" runat="server" /></p>
<p><a href="javascript:window.close()">关闭</a></p>
</form>
</body>
</html>
