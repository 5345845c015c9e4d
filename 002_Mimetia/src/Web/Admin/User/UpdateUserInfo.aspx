<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.AdminSys.User.UpdateUserInfo" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>会员资料 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../Index.aspx">管理中心</a> &gt; <a href="Index.aspx">会员管理</a> &gt; 会员资料</p>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table border="1">
<tr><td>用户名</td><td><asp:Label id="lblUserName" runat="server" /></td></tr>
<tr><td>密码提示问题</td><td><asp:Label id="lblQuestion" runat="server" /></td></tr>
<tr><td>密码提示答案</td><td><asp:Label id="lblAnswer" runat="server" /></td></tr>
<tr><td>姓名</td><td><asp:Label id="lblName" runat="server" /></td></tr>
<tr><td>性别</td><td><asp:Label id="lblSex" runat="server" /></td></tr>
<tr><td>电话1</td><td><asp:Label id="lblTel1" runat="server" /></td></tr>
<tr><td>电话2</td><td><asp:Label id="lblTel2" runat="server" /></td></tr>
<tr><td>Email</td><td><asp:Label id="lblEmail" runat="server" /></td></tr>
</table>
<input type="password" id="txtPassword" runat="server" visible="false">
<input type="password" id="txtPassword2" runat="server" visible="false">
<input type="checkbox" id="chkAgreement" runat="server" visible="false">
<p><a href="Index.aspx">返回会员列表</a></p>
</form>
</body>
</html>
