<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Login" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>会员登录 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="index.aspx">首页</a></p>
<h1>会员登录</h1>
<p>用户名 <input type="text" id="txtUserName" runat="server"></p>
<p>密码 <input type="password" id="txtPassword" runat="server"></p>
<p><asp:ImageButton id="imgLogin" runat="server" ImageUrl="images/blank.gif" Width="60" Height="22" BorderWidth="1" AlternateText="登录" ToolTip="登录" /></p>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<p><a href="Register.aspx">注册新会员</a> | <a href="Forget.aspx">忘记密码</a></p>
<p><a href="Vip/VipForget.aspx">VIP会员找回登录信息</a></p>
</form>
</body>
</html>
