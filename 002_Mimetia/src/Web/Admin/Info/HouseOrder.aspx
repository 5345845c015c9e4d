<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Admin.Info.HouseOrder" %>
<%@ Register TagPrefix="uc" TagName="AdminInfoHeader" Src="~/Admin/Inc/AdminInfoHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdminFooter" Src="~/Inc/AdminFooter.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>看房预约 - <%=WebName%></title>
</head>
<body>
<form id="Form1" runat="server">
<uc:AdminInfoHeader id="AdminInfoHeader1" runat="server" />
<h1>看房预约</h1>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table border="1">
<tr><th>选择</th><th>房源类别</th><th>房源ID</th><th>会员ID</th><th>类型</th><th>留言内容</th><th>时间</th></tr>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<tr>
<td><input type="checkbox" name="Chk_ID" value="<%# Eval("Order_ID") %>"></td>
<td><%# Eval("Order_InfoType") %></td>
<td><%# Eval("Order_InfoId") %></td>
<td><%# Eval("Order_UserId") %></td>
<td><%# GetOrderType(Eval("Order_IsPrivate")) %></td>
<td><%# Eval("Order_Content") %></td>
<td><%# Eval("Order_AddTime") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<p><asp:Button id="btnSel" runat="server" Text="删除所选" OnClick="btnSel_Click" /></p>
<p><asp:Label id="lblPageInfo" runat="server" />
<asp:HyperLink id="lnkFirst" runat="server" />
<asp:HyperLink id="lnkPrev" runat="server" />
<asp:HyperLink id="lnkNext" runat="server" />
<asp:HyperLink id="lnkLast" runat="server" /></p>
<uc:AdminFooter id="AdminFooter1" runat="server" />
</form>
</body>
</html>
