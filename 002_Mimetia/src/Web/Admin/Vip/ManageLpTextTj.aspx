<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Admin.Vip.ManageLpTextTj" %>
<%@ Register TagPrefix="uc" TagName="AdminVipHeader" Src="~/Admin/Inc/AdminVipHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdminFooter" Src="~/Inc/AdminFooter.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8">
<title>文本推荐楼盘</title>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminVipHeader id="AdminVipHeader1" runat="server" />
<h1>文本推荐楼盘</h1>
<p>在<a href="ManageNewHouse.aspx">楼盘推荐</a>中选择楼盘，点“文本推荐”设为文本推荐，点“取消推荐”取消。</p>
<uc:AdminFooter id="AdminFooter1" runat="server" />
</form>
</body>
</html>
