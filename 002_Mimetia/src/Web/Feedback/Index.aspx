<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Feedback.Index" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>留言板 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../index.aspx">首页</a> | <a href="Add.aspx">发表留言</a></p>
<h1>留言板</h1>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20">
<PagerStyle Mode="NumericPages" />
<Columns>
<asp:TemplateColumn HeaderText="头像">
<ItemTemplate><img src="../images/blank.gif" width="32" height="32" alt="头像<%# DataBinder.Eval(Container.DataItem, "pic_id") %>"></ItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="标题">
<ItemTemplate><a href="display.aspx?id=<%# DataBinder.Eval(Container.DataItem, "fb_id") %>"><%# DataBinder.Eval(Container.DataItem, "title") %></a></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn HeaderText="留言人" DataField="name" />
<asp:BoundColumn HeaderText="浏览" DataField="hits" />
<asp:BoundColumn HeaderText="回复" DataField="rcount" />
<asp:BoundColumn HeaderText="时间" DataField="addtime" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
