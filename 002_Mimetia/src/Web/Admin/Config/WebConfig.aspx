<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.AdminSys.Config.WebConfig" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>基本设置 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../Index.aspx">管理中心</a> &gt; 基本设置</p>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table>
<tr><td>网站名称</td><td><input type="text" id="webname" runat="server"></td></tr>
<tr><td>网站地址</td><td><input type="text" id="weburl" runat="server"></td></tr>
<tr><td>联系人</td><td><input type="text" id="weblinkman" runat="server"></td></tr>
<tr><td>Email</td><td><input type="text" id="webemail" runat="server"></td></tr>
<tr><td>电话1</td><td><input type="text" id="webtel1" runat="server"></td></tr>
<tr><td>电话2</td><td><input type="text" id="webtel2" runat="server"></td></tr>
<tr><td>网站类型</td><td><asp:RadioButtonList id="radWebType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">个人</asp:ListItem><asp:ListItem Value="0">中介</asp:ListItem></asp:RadioButtonList></td></tr>
</table>
<p><asp:Button id="btnSet" runat="server" Text="保存设置" /></p>
</form>
</body>
</html>
