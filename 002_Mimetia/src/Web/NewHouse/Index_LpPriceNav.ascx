<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.Index_LpPriceNav" %>
<a href="<%= ResolveUrl("~/NewHouse/Search.aspx") %>?PriceInterval=1,999">1000元以下</a>
<a href="<%= ResolveUrl("~/NewHouse/Search.aspx") %>?PriceInterval=1000,1999">1000-1999元</a>
<a href="<%= ResolveUrl("~/NewHouse/Search.aspx") %>?PriceInterval=2000,2999">2000-2999元</a>
<a href="<%= ResolveUrl("~/NewHouse/Search.aspx") %>?PriceInterval=3000,3999">3000-3999元</a>
<a href="<%= ResolveUrl("~/NewHouse/Search.aspx") %>?PriceInterval=4000,4999">4000-4999元</a>
<a href="<%= ResolveUrl("~/NewHouse/Search.aspx") %>?PriceInterval=5000,M">5000元以上</a>
