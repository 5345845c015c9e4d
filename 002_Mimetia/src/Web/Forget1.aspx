<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Forget1" %>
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
<asp:Panel id="panGetPwd" runat="server">
<p>密码提示问题：<asp:Label id="lblQuestion" runat="server" /></p>
<p>提示答案 <input type="text" id="txtAnswer" runat="server"> <asp:Button id="btnQuestion" runat="server" Text="取回密码" /></p>
<%-- txtEmail and btnForget1 are declared by the page but have no handler --%>
<input type="text" id="txtEmail" runat="server" visible="false"><asp:Button id="btnForget1" runat="server" Text="发送" Visible="false" />
</asp:Panel>
<p><asp:Label id="lblOk" runat="server" /></p>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<p><a href="Login.aspx">会员登录</a></p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
