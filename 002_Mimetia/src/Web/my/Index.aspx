<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.my.Index" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>会员中心 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<h1>会员中心</h1>
<p><asp:Label id="lblUserName" runat="server" />，您好！您已登录 <asp:Label id="lblLoginNum" runat="server" /> 次。</p>
<table>
<tr><td>出租信息</td><td><asp:Label id="lblNum1" runat="server" /> 条</td></tr>
<tr><td>出售信息</td><td><asp:Label id="lblNum2" runat="server" /> 条</td></tr>
<tr><td>求租信息</td><td><asp:Label id="lblNum3" runat="server" /> 条</td></tr>
<tr><td>求购信息</td><td><asp:Label id="lblNum4" runat="server" /> 条</td></tr>
</table>
<p><a href="myRentSell.aspx">我的出租出售信息</a> | <a href="../Logout.aspx">退出</a></p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
