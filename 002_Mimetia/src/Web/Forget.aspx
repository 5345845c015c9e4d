<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Forget" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>找回密码 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<h1>找回密码</h1>
<p>方法一：输入注册时的Email，帐户信息将发送到该邮箱。</p>
<p>Email <input type="text" id="txtEmail" runat="server"> <asp:Button id="btnForget1" runat="server" Text="发送" /></p>
<p>方法二：输入用户名，回答密码提示问题。</p>
<p>用户名 <input type="text" id="txtUserName" runat="server"> <asp:Button id="btnForget2" runat="server" Text="下一步" /></p>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
