<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.test.test_db" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>数据库</title>
</head>
<body>
<form id="form1" runat="server">
<asp:SqlDataSource id="SqlDataSource1" runat="server" ProviderName="System.Data.OleDb" />
<asp:GridView id="GridView1" runat="server" OnRowDeleting="GridView1_RowDeleting" />
<asp:Button id="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
<asp:GridView id="GridView2" runat="server" />
</form>
</body>
</html>
