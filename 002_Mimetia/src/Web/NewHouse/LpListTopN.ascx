<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.LpListTopN" %>
<table>
<asp:Repeater id="ReptLpList" runat="server">
<ItemTemplate>
<tr><td>[<%# Eval("AreaName") %>]</td><td><%# Eval("LpName") %></td><td>均价<%# Eval("AvgPrice") %>元/平方米</td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
