<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.MyVip.frame" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="MyVipLeft" Src="~/Inc/MyVipLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8">
<title>VIP会员中心</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head2" runat="server" />
<table>
<tr>
<td valign="top"><uc:MyVipLeft id="MyLeft1" runat="server" /></td>
<td valign="top">
<h1>VIP会员中心</h1>
<p>欢迎进入VIP会员中心，请从左侧菜单选择要管理的内容。</p>
<asp:Label id="lblPageInfo" runat="server" />
<asp:HyperLink id="lnkFirst" runat="server" />
<asp:HyperLink id="lnkPrev" runat="server" />
<asp:HyperLink id="lnkNext" runat="server" />
<asp:HyperLink id="lnkLast" runat="server" />
</td>
</tr>
</table>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
