<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Inc.ImageLink" %>
<div>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<a href="<%# DataBinder.Eval(Container.DataItem, "linkurl") %>" target="_blank" title="<%# DataBinder.Eval(Container.DataItem, "linktitle") %>"><img src="<%# DataBinder.Eval(Container.DataItem, "imagelinks") %>" width="88" height="31" alt="<%# DataBinder.Eval(Container.DataItem, "linktitle") %>"></a>
</ItemTemplate>
</asp:Repeater>
</div>
