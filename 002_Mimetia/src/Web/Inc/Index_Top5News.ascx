<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Inc.Index_Top5News" %>
<ul>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<li><a href="<%=Mimetia.Core.Public.AppPath%>/News/NewsDetails.aspx?News_Id=<%# DataBinder.Eval(Container.DataItem, "News_ID") %>"><%# GetTitle(DataBinder.Eval(Container.DataItem, "News_Title").ToString(), 20) %></a></li>
</ItemTemplate>
</asp:Repeater>
</ul>
