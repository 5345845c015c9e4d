<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.test.testThemes" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>公告</title>
</head>
<body>
<form id="form1" runat="server">
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateColumn HeaderText="标题"><ItemTemplate><%# getNewsTitle(Eval("Gg_Title").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Gg_Author" HeaderText="作者" />
<asp:BoundColumn DataField="Gg_Date" HeaderText="日期" DataFormatString="{0:yyyy-MM-dd}" />
<asp:BoundColumn DataField="Gg_Hits" HeaderText="点击" />
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# getStateName(Convert.ToBoolean(Eval("Gg_State"))) %></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<asp:DataGrid id="datagrid2" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="Gg_Title" HeaderText="标题" />
<asp:BoundColumn DataField="Gg_Content" HeaderText="内容" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
