<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Admin.Config.ManageSkins" %>
<%@ Register TagPrefix="uc" TagName="AdminSysHeader" Src="~/Admin/Inc/AdminSysHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdminFooter" Src="~/Inc/AdminFooter.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>首页风格 - <%=WebSiteName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:AdminSysHeader id="AdminSysHeader1" runat="server" />
<h1>首页风格</h1>
<p><asp:Label id="lblMsg" runat="server" /></p>
<p><label><input type="radio" name="radSkin" value="0" checked> 默认风格(mfzf)</label></p>
<p><label><input type="radio" name="radSkin" value="1"> 浅色风格(qxtt)</label></p>
<p><asp:Button id="btnSet" runat="server" Text="应用" OnClick="btnSet_Click" /></p>
<div style="display:none">
<asp:RadioButtonList id="radWebType" runat="server" /><asp:RadioButtonList id="radOrder" runat="server" /><asp:RadioButtonList id="radUrlReWriting" runat="server" />
<input type="text" id="webname" runat="server"><input type="text" id="weburl" runat="server"><input type="text" id="weblinkman" runat="server">
<input type="text" id="webemail" runat="server"><input type="text" id="webtel1" runat="server"><input type="text" id="webtel2" runat="server">
</div>
<uc:AdminFooter id="AdminFooter1" runat="server" />
</form>
</body>
</html>
