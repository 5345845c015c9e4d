<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Admin.Config.ManageOtherType" %>
<%@ Register TagPrefix="uc" TagName="AdminSysHeader" Src="~/Admin/Inc/AdminSysHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdminFooter" Src="~/Inc/AdminFooter.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>其他类型管理</title>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminSysHeader id="adminsysheader1" runat="server" />
<h1>其他类型管理</h1>
<p><asp:Label id="lblMsg" runat="server" /></p>
<p>类型 <asp:DropDownList id="droptype" runat="server" AutoPostBack="True" OnSelectedIndexChanged="droptype_SelectedIndexChanged">
<asp:ListItem Value="-1">请选择类型</asp:ListItem>
<asp:ListItem Value="CX">朝向</asp:ListItem>
<asp:ListItem Value="HX">户型</asp:ListItem>
<asp:ListItem Value="ZX">装修</asp:ListItem>
</asp:DropDownList></p>
<asp:GridView id="gridview2" runat="server" AutoGenerateColumns="False" DataKeyNames="id" DataSourceID="sqldatasource1" OnRowUpdating="gridview2_RowUpdating">
<Columns>
<asp:BoundField DataField="id" HeaderText="ID" ReadOnly="True" />
<asp:BoundField DataField="typevalue" HeaderText="名称" />
<asp:BoundField DataField="orderid" HeaderText="排序" />
<asp:CommandField ShowEditButton="True" ShowDeleteButton="True" EditText="修改" UpdateText="保存" CancelText="取消" DeleteText="删除" CausesValidation="False" />
</Columns>
</asp:GridView>
<asp:SqlDataSource id="sqldatasource1" runat="server"
 SelectCommand="select id, typeid, typevalue,orderid from housedict where typeid=? order by orderid asc"
 UpdateCommand="update housedict set typevalue=?, orderid=? where id=?"
 DeleteCommand="delete from housedict where id=?">
<SelectParameters><asp:ControlParameter Name="typeid" ControlID="droptype" PropertyName="SelectedValue" /></SelectParameters>
<UpdateParameters><asp:Parameter Name="typevalue" /><asp:Parameter Name="orderid" /><asp:Parameter Name="id" /></UpdateParameters>
<DeleteParameters><asp:Parameter Name="id" /></DeleteParameters>
</asp:SqlDataSource>
<asp:Panel id="panAddType" runat="server" Visible="False">
<h2>新增</h2>
<p>名称 <asp:TextBox id="txtName" runat="server" />
<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入名称" Display="Dynamic" />
<asp:RegularExpressionValidator id="Regularexpressionvalidator1" runat="server" ControlToValidate="txtName" ValidationExpression=".{1,50}" ErrorMessage="名称不能超过50个字" Display="Dynamic" /></p>
<p>排序 <asp:TextBox id="txtOrderID" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtOrderID" ErrorMessage="请输入排序ID" Display="Dynamic" />
<asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="txtOrderID" ValidationExpression="\d+" ErrorMessage="排序ID必须是数字" Display="Dynamic" /></p>
<p><asp:Button id="btnAdd" runat="server" Text="新增" OnClick="btnAdd_Click" /></p>
</asp:Panel>
<uc:AdminFooter id="adminfooter1" runat="server" />
</form>
</body>
</html>
