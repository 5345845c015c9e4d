<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Inc.GetHouseListByArea" %>
<div>
<b>按区域<%=typeName%></b>
<asp:DataList id="DataList1" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Area_Name") %></ItemTemplate>
</asp:DataList>
</div>
