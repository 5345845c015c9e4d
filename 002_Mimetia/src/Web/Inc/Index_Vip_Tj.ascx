<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Inc.Index_Vip_Tj" %>
<script type="text/javascript">
function ShowPopWin(id)
{
	window.open("<%=Mimetia.Core.Public.AppPath%>/Vip/Tj_Detail.aspx?ID=" + id, "", "toolbar=no,location=no,status=no,menubar=no,scrollbars=yes,resizable=yes,width=500,height=400");
}
</script>
<asp:DataList id="DataList1" runat="server" DataKeyField="VipType_ID" OnItemCreated="DataList1_ItemCreated">
<ItemTemplate>
<b><%# DataBinder.Eval(Container.DataItem, "VipType_Name") %></b>
<ul>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<li><%# GetLinkStr(DataBinder.Eval(Container.DataItem, "VipId"), GetNewsTitleSummary(DataBinder.Eval(Container.DataItem, "CompanyName").ToString())) %></li>
</ItemTemplate>
</asp:Repeater>
</ul>
<asp:Literal id="litTips" runat="server" />
</ItemTemplate>
</asp:DataList>
