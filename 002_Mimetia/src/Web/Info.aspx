<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Info" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title><%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="lblMsg" runat="server" />
<div><%=strInfo%></div>
</form>
</body>
</html>
