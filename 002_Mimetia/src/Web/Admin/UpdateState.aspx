<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Admin.UpdateState" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>友情链接状态</title>
</head>
<body>
<form id="form1" runat="server">
<p><asp:Label id="lblMsg" runat="server" /></p>
<p><a href="Index.aspx">返回管理中心</a></p>
</form>
</body>
</html>
