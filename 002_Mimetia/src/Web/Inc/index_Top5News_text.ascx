<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Inc.Index_Top5News_text" %>
<ul>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<li><a href="<%=Mimetia.Core.Public.AppPath%>/News/NewsDetails.aspx?News_Id=<%# DataBinder.Eval(Container.DataItem, "News_ID") %>"><%# GetTitle(DataBinder.Eval(Container.DataItem, "News_Title").ToString()) %></a></li>
</ItemTemplate>
</asp:Repeater>
</ul>
