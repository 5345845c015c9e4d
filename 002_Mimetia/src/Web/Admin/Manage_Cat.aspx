<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Admin.ManageCat" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>新闻类别 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Index.aspx">管理中心</a> | <a href="Manage_News.aspx">新闻管理</a></p>
<h1>新闻类别</h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<asp:DataGrid id="CatGrid" runat="server" AutoGenerateColumns="false" DataKeyField="Cat_ID"
 OnEditCommand="CatGrid_Edit" OnCancelCommand="CatGrid_CancelEdit" OnUpdateCommand="CatGrid_Update" OnDeleteCommand="CatGrid_Delete">
<Columns>
<asp:BoundColumn HeaderText="ID" DataField="Cat_ID" ReadOnly="true" />
<asp:TemplateColumn HeaderText="类别名称">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Cat_Name") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="EditCatName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Cat_Name") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="排序">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Cat_OrderID") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="EditCatOrderID" runat="server" Columns="4" Text='<%# DataBinder.Eval(Container.DataItem, "Cat_OrderID") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="新闻">
<ItemTemplate><a href="../News/NewsList.aspx?Cat_ID=<%# DataBinder.Eval(Container.DataItem, "Cat_ID") %>" target="_blank">查看</a></ItemTemplate>
</asp:TemplateColumn>
<asp:EditCommandColumn HeaderText="修改" EditText="修改" UpdateText="更新" CancelText="取消" />
<asp:ButtonColumn HeaderText="删除" Text="删除" CommandName="Delete" />
</Columns>
</asp:DataGrid>
<h2>添加类别</h2>
<p>类别名称 <asp:TextBox id="txtName" runat="server" />
<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入类别名称" />
<asp:RegularExpressionValidator id="Regularexpressionvalidator1" runat="server" ControlToValidate="txtName" ValidationExpression="[\s\S]{1,50}" ErrorMessage="类别名称不能超过50个字" /></p>
<p>排序ID <asp:TextBox id="txtOrderID" runat="server" Columns="4" />
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtOrderID" ErrorMessage="请输入排序ID" />
<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="txtOrderID" ValidationExpression="\d+" ErrorMessage="排序ID必须是数字" /></p>
<p><asp:Button id="btnAdd" runat="server" Text="添加" /></p>
<asp:Label id="lblCopyright" runat="server" />
</form>
</body>
</html>
