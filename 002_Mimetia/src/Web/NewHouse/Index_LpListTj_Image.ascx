<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.Index_LpListTj_Image" %>
<asp:DataList id="DataList1" runat="server" RepeatColumns="7">
<ItemTemplate>
<img src="<%# ResolveUrl("~/UploadImages/VipInfoImages/" + Mimetia.Core.Lpzs.GetImage(Eval("LpWjImage"))) %>" width="120" height="90" alt=""><br>
<%# Eval("LpName") %><br>
均价<%# Eval("AvgPrice") %>元/平方米
</ItemTemplate>
</asp:DataList>
<asp:Label id="lblMsg" runat="server" />
