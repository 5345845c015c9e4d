<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Admin.ManageAccount" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>管理员列表 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Index.aspx">管理中心</a> &gt; 管理员列表 | <a href="SaveAccount.aspx">添加管理员</a></p>
<asp:Label id="lblMsg" runat="server" />
<asp:DataGrid id="AccGrid" runat="server" AutoGenerateColumns="False" DataKeyField="Admin_ID">
<Columns>
<asp:BoundColumn DataField="Admin_ID" HeaderText="ID" />
<asp:BoundColumn DataField="Admin_Name" HeaderText="姓名" />
<asp:BoundColumn DataField="Admin_UserName" HeaderText="用户名" />
<asp:BoundColumn DataField="Admin_RightValue" HeaderText="权限" />
<asp:HyperLinkColumn Text="修改" DataNavigateUrlField="Admin_ID" DataNavigateUrlFormatString="SaveAccount.aspx?adminId={0}" HeaderText="修改" />
<asp:ButtonColumn Text="删除" CommandName="Delete" HeaderText="删除" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
