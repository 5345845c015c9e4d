<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.Index_LpAreaNav" %>
<asp:DataList id="DataList1" runat="server" RepeatDirection="Horizontal">
<ItemTemplate>
<a href="<%# ResolveUrl("~/NewHouse/Search.aspx") %>?Area_ID=<%# Eval("Area_ID") %>&amp;Area_Name=<%# Server.UrlEncode(Eval("Area_Name").ToString()) %>"><%# Eval("Area_Name") %></a>
</ItemTemplate>
</asp:DataList>
