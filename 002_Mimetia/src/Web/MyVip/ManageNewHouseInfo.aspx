<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.MyVip.ManageNewHouseInfo" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>楼盘管理</title>
</head>
<body>
<uc:Head id="Head1" runat="server" />
<h1>楼盘管理</h1>
<p><asp:Label id="lblMsg" runat="server" /></p>
<asp:Panel id="panLinks" runat="server">
<p>楼盘：<%=Server.HtmlEncode(LpName)%></p>
<ul>
<li><a href="../NewHouse/UpdateNewHouse.aspx?Lp_ID=<%=LpId%>">修改楼盘信息</a></li>
<li><a href="../NewHouse/AddLpPhoto.aspx?Lp_ID=<%=LpId%>&amp;LpName=<%=Server.UrlEncode(LpName)%>&amp;photoType=1">楼盘全景图</a></li>
<li><a href="../NewHouse/AddLpPhoto.aspx?Lp_ID=<%=LpId%>&amp;LpName=<%=Server.UrlEncode(LpName)%>&amp;photoType=2">楼盘交通图</a></li>
<li><a href="../NewHouse/LpPhotoList.aspx?Lp_ID=<%=LpId%>&amp;LpName=<%=Server.UrlEncode(LpName)%>&amp;photoType=1">园区相册</a></li>
<li><a href="../NewHouse/LpPhotoList.aspx?Lp_ID=<%=LpId%>&amp;LpName=<%=Server.UrlEncode(LpName)%>&amp;photoType=2">楼盘户型图</a></li>
<li><a href="../NewHouse/LpPhotoList.aspx?Lp_ID=<%=LpId%>&amp;LpName=<%=Server.UrlEncode(LpName)%>&amp;photoType=3">样板间</a></li>
</ul>
</asp:Panel>
<uc:Foot id="Foot1" runat="server" />
</body>
</html>
