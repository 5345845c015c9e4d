<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Search" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>信息搜索 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<h1>信息搜索</h1>
<p>信息类别
<asp:DropDownList id="dropInfoType" runat="server">
<asp:ListItem Value="1">出租</asp:ListItem>
<asp:ListItem Value="2">出售</asp:ListItem>
<asp:ListItem Value="3">求租</asp:ListItem>
<asp:ListItem Value="4">求购</asp:ListItem>
</asp:DropDownList></p>
<p>区域 <asp:DropDownList id="dropArea" runat="server" /></p>
<p>房屋类型 <asp:DropDownList id="dropHouseType" runat="server" /></p>
<p><asp:Button id="btnSearch" runat="server" Text="搜索" /></p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
