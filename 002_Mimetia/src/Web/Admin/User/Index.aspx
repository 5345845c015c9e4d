<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.AdminSys.User.Index" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>会员管理 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../Index.aspx">管理中心</a> &gt; 会员管理</p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" DataKeyField="User_ID" AllowPaging="True" PageSize="20">
<PagerStyle Mode="NumericPages" />
<Columns>
<asp:BoundColumn DataField="User_ID" HeaderText="ID" />
<asp:HyperLinkColumn DataTextField="UserName" DataNavigateUrlField="User_ID" DataNavigateUrlFormatString="UpdateUserInfo.aspx?userid={0}" HeaderText="用户名" />
<asp:BoundColumn DataField="Name" HeaderText="姓名" />
<asp:BoundColumn DataField="Tel1" HeaderText="电话" />
<asp:BoundColumn DataField="Email" HeaderText="Email" />
<asp:BoundColumn DataField="LoginNum" HeaderText="登录次数" />
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# ShowState((byte)Eval("State")) %> <a href="UpdateUserState.aspx?userid=<%# Eval("User_ID") %>&amp;state=<%# (byte)Eval("State") == 1 ? 0 : 1 %>"><%# (byte)Eval("State") == 1 ? "禁用" : "启用" %></a></ItemTemplate></asp:TemplateColumn>
<asp:ButtonColumn Text="删除" CommandName="Delete" HeaderText="删除" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
