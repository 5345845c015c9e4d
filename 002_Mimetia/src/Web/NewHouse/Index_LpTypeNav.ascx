<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.Index_LpTypeNav" %>
<asp:DataList id="DataList1" runat="server" RepeatDirection="Horizontal">
<ItemTemplate>
<asp:LinkButton runat="server" CommandArgument='<%# Eval("Ht_Name") %>'><%# Eval("Ht_Name") %></asp:LinkButton>
</ItemTemplate>
</asp:DataList>
