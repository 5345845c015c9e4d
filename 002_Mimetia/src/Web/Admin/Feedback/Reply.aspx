<%@ Page Language="C#" AutoEventWireup="false" Inherits="FeedBack.Reply" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>回复留言 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h1>回复留言</h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<p><textarea id="txtreply" runat="server" cols="60" rows="8"></textarea></p>
<p><input type="submit" id="btnSubmit" runat="server" value="回复"></p>
</form>
</body>
</html>
