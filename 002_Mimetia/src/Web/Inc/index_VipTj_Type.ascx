<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Inc.Index_VipTj_Type" %>
<script type="text/javascript">
function ShowPopWin(id) {
  window.open('<%=ResolveUrl("~/Vip/Tj_Detail.aspx")%>?ID=' + id, 'TjDetail', 'width=600,height=500,scrollbars=yes');
}
</script>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate><div><%# GetLinkStr(Eval("VipId"), Eval("CompanyName")) %></div></ItemTemplate>
</asp:Repeater>
<asp:Literal id="litTips" runat="server" />
