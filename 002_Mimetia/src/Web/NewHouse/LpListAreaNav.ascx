<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.LpListAreaNav" %>
<asp:DataList id="DataList1" runat="server" RepeatColumns="2">
<ItemTemplate>
<a href="<%# ResolveUrl("~/NewHouse/Search.aspx") %>?Area_ID=<%# Eval("Area_ID") %>&amp;Area_Name=<%# Server.UrlEncode(Eval("Area_Name").ToString()) %>"><%# Eval("Area_Name") %></a>
<asp:Repeater runat="server" DataSource='<%# GetLpList(Eval("Area_ID")) %>'>
<ItemTemplate><div><%# Eval("LpName") %> 均价<%# Eval("AvgPrice") %>元/平方米</div></ItemTemplate>
</asp:Repeater>
</ItemTemplate>
</asp:DataList>
