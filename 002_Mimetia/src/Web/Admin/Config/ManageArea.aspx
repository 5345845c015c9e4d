<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.AdminSys.Config.ManageArea" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>区域管理 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../Index.aspx">管理中心</a> &gt; 区域管理</p>
<p><asp:Label id="lblMsg" runat="server" /></p>
<asp:DataGrid id="CatGrid" runat="server" AutoGenerateColumns="False" DataKeyField="Area_ID">
<Columns>
<asp:BoundColumn DataField="Area_ID" HeaderText="ID" ReadOnly="True" />
<asp:TemplateColumn HeaderText="名称">
<ItemTemplate><%# Eval("Area_Name") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="EditCatName" runat="server" Text='<%# Eval("Area_Name") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="排序">
<ItemTemplate><%# Eval("Area_OrderID") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="EditCatOrderID" runat="server" Text='<%# Eval("Area_OrderID") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:EditCommandColumn EditText="修改" UpdateText="保存" CancelText="取消" HeaderText="修改" />
<asp:ButtonColumn Text="删除" CommandName="Delete" HeaderText="删除" />
</Columns>
</asp:DataGrid>
<h2>新增区域</h2>
<p>名称 <asp:TextBox id="txtName" runat="server" />
<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入名称" Display="Dynamic" />
<asp:RegularExpressionValidator id="Regularexpressionvalidator1" runat="server" ControlToValidate="txtName" ValidationExpression=".{1,50}" ErrorMessage="名称不能超过50个字" Display="Dynamic" /></p>
<p>排序 <asp:TextBox id="txtOrderID" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtOrderID" ErrorMessage="请输入排序ID" Display="Dynamic" />
<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="txtOrderID" ValidationExpression="\d+" ErrorMessage="排序ID必须是数字" Display="Dynamic" /></p>
<p><asp:Button id="btnAdd" runat="server" Text="新增" /></p>
</form>
</body>
</html>
