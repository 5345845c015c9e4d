<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Admin.Vip.Index" %>
<%@ Register TagPrefix="uc" TagName="AdminVipHeader" Src="~/Admin/Inc/AdminVipHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdminFooter" Src="~/Inc/AdminFooter.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>VIP会员管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:AdminVipHeader id="AdminVipHeader1" runat="server" />
<h1>VIP会员</h1>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" DataKeyField="VipId">
<Columns>
<asp:BoundColumn DataField="VipId" HeaderText="ID" />
<asp:BoundColumn DataField="UserName" HeaderText="用户名" />
<asp:BoundColumn DataField="CompanyName" HeaderText="公司名称" />
<asp:TemplateColumn HeaderText="类型"><ItemTemplate><%# GetVipNameByTypeId((byte)Eval("TypeId")) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="审核"><ItemTemplate><%# ShowState((byte)Eval("IsPass")) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="修改权"><ItemTemplate><%# ShowRightState((byte)Eval("IsAllowModify")) %></ItemTemplate></asp:TemplateColumn>
<asp:ButtonColumn Text="删除" CommandName="Delete" HeaderText="删除" />
</Columns>
</asp:DataGrid>
<uc:AdminFooter id="AdminFooter2" runat="server" />
</form>
</body>
</html>
