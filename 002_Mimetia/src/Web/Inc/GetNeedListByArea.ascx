<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Inc.GetNeedListByArea" %>
<div>
<b>按区域<%=typeName%></b>
<asp:DataList id="DataList1" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
<ItemTemplate><a href="<%=Mimetia.Core.Public.AppPath%>/areaNeedList.aspx?type=<%=type%>&Area_ID=<%# DataBinder.Eval(Container.DataItem, "Area_ID") %>"><%# DataBinder.Eval(Container.DataItem, "Area_Name") %></a></ItemTemplate>
</asp:DataList>
</div>
