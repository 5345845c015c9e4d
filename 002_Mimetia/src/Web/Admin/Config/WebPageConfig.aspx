<%@ Page Language="C#" AutoEventWireup="false" ValidateRequest="false" Inherits="Mimetia.AdminSys.Config.WebPageConfig" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="Mimetia" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>页面设置 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../Index.aspx">管理中心</a> &gt; 页面设置</p>
<p><asp:Label id="lblMsg" runat="server" /></p>
<h2>关于我们</h2>
<FTB:FreeTextBox id="ftbAbout" runat="server" />
<h2>免责声明</h2>
<FTB:FreeTextBox id="ftbMzsm" runat="server" />
<h2>网站地图</h2>
<FTB:FreeTextBox id="ftbMap" runat="server" />
<h2>联系我们</h2>
<FTB:FreeTextBox id="ftbLinkUs" runat="server" />
<p><asp:Button id="btnSet" runat="server" Text="保存设置" /></p>
</form>
</body>
</html>
