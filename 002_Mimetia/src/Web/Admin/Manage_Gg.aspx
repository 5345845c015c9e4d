<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Admin.ManageGg" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>公告管理 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Index.aspx">管理中心</a> | <a href="Manage_News.aspx">新闻管理</a></p>
<h1>公告管理</h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" DataKeyField="Gg_ID">
<Columns>
<asp:TemplateColumn HeaderText="选择">
<ItemTemplate><input type="checkbox" name="Chk_ID" value="<%# DataBinder.Eval(Container.DataItem, "Gg_ID") %>"></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn HeaderText="ID" DataField="Gg_ID" />
<asp:TemplateColumn HeaderText="标题">
<ItemTemplate><%# getNewsTitle((string)DataBinder.Eval(Container.DataItem, "Gg_Title")) %></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn HeaderText="作者" DataField="Gg_Author" />
<asp:BoundColumn HeaderText="时间" DataField="Gg_Date" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
<asp:BoundColumn HeaderText="点击" DataField="Gg_Hits" />
<asp:TemplateColumn HeaderText="状态">
<ItemTemplate><%# getStateName(Convert.ToBoolean(DataBinder.Eval(Container.DataItem, "Gg_State"))) %></ItemTemplate>
</asp:TemplateColumn>
<asp:ButtonColumn HeaderText="删除" Text="删除" CommandName="Delete" />
</Columns>
</asp:DataGrid>
<p><asp:Button id="btnPass" runat="server" Text="审核" />
<asp:Button id="btnCancel" runat="server" Text="取消审核" /></p>
<asp:Label id="lblCopyright" runat="server" />
</form>
</body>
</html>
