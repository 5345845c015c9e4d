<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.SearchAll" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<%@ Register TagPrefix="uc" TagName="LpListSearch" Src="~/NewHouse/LpListSearch.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_LpPriceNav" Src="~/NewHouse/Index_LpPriceNav.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_LpAreaNav" Src="~/NewHouse/index_LpAreaNav.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>楼盘搜索结果</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<uc:LpListSearch id="LpListSearch1" runat="server" />
<p>按均价：<uc:Index_LpPriceNav id="Index_LpPriceNav1" runat="server" /></p>
<uc:Index_LpAreaNav id="Index_LpAreaNav1" runat="server" />
<h1>楼盘搜索结果</h1>
<p>条件：<asp:Label id="lblCondition" runat="server" /></p>
<p>均价排序：<asp:LinkButton id="linkBtnAsc" runat="server" OnClick="linkBtnAsc_Click">从低到高</asp:LinkButton>
<asp:LinkButton id="linkBtnDesc" runat="server" OnClick="linkBtnDesc_Click">从高到低</asp:LinkButton></p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanged="DataGrid1_PageIndexChanged">
<Columns>
<asp:BoundColumn DataField="LpName" HeaderText="楼盘名称" />
<asp:BoundColumn DataField="AvgPrice" HeaderText="均价(元/平方米)" />
<asp:BoundColumn DataField="IntoTime" HeaderText="入住时间" DataFormatString="{0:yyyy-MM-dd}" />
<asp:BoundColumn DataField="Developer" HeaderText="开发商" />
<asp:BoundColumn DataField="Tel" HeaderText="电话" />
</Columns>
</asp:DataGrid>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
