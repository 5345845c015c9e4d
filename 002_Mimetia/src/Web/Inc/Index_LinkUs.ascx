<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Inc.Index_LinkUs" %>
<div>
电话：<asp:Label id="lblTel" runat="server" /><br>
Email：<asp:Label id="lblEmail" runat="server" /><br>
联系人：<asp:Label id="lblLinkMan" runat="server" /><br>
<asp:Label id="lblMsg" runat="server" ForeColor="Red" />
</div>
