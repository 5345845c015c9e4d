<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.News.Index" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>新闻中心 - <%=WebName%></title>
</head>
<body>
<p><a href="../index.aspx">首页</a></p>
<h1 style="color:<%=Webdiy_NewsBgColor%>">新闻中心</h1>
<h2>图片新闻</h2>
<p><asp:Image id="imgHotNews" runat="server" ImageUrl="../images/blank.gif" Width="200" Height="150" AlternateText="图片新闻" /></p>
<p><asp:Label id="lblSummary" runat="server" /></p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" ShowHeader="false" DataKeyField="Cat_ID">
<Columns>
<asp:TemplateColumn>
<ItemTemplate>
<h2><a href="NewsList.aspx?Cat_ID=<%# DataBinder.Eval(Container.DataItem, "Cat_ID") %>"><%# DataBinder.Eval(Container.DataItem, "Cat_Name") %></a></h2>
<asp:DataGrid id="DataGrid2" runat="server" AutoGenerateColumns="false" ShowHeader="false">
<Columns>
<asp:TemplateColumn>
<ItemTemplate>
<a href="d<%# DataBinder.Eval(Container.DataItem, "News_ID") %>.aspx"><%# DataBinder.Eval(Container.DataItem, "News_Title") %></a>
<%# DataBinder.Eval(Container.DataItem, "News_Date", "{0:yyyy-MM-dd}") %>
<%# GetNewPic((DateTime)DataBinder.Eval(Container.DataItem, "News_Date")) %>
</ItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<a href="NewsList.aspx?Cat_ID=<%# DataBinder.Eval(Container.DataItem, "Cat_ID") %>">更多...</a>
</ItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<asp:Label id="lblCopyright" runat="server" />
</body>
</html>
