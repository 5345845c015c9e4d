<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Feedback.display" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title><%=title%> - <%=WebName%></title>
</head>
<body>
<p><a href="../index.aspx">首页</a> | <a href="Index.aspx">留言板</a> | <a href="Add.aspx">发表留言</a></p>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<h1><%=title%></h1>
<p><img src="../images/blank.gif" width="32" height="32" alt="头像<%=head%>"> <%=name%> <%=email%> <%=addtime%> IP：<%=ip%></p>
<div><%=content%></div>
<asp:Panel id="panAdminRe" runat="server" Visible="false">
<h2>管理员回复</h2>
<div><%=reply%></div>
</asp:Panel>
</body>
</html>
