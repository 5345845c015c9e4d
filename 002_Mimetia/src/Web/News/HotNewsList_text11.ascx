<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.News.HotNewsList_text11" %>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate><div><a href="<%# ResolveUrl("~/News/d" + Eval("News_ID") + ".aspx") %>"><%# GetNewsTitleSummary(Eval("News_Title").ToString()) %></a></div></ItemTemplate>
</asp:Repeater>
