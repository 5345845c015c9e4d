<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.index" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_VipTj_Type" Src="~/Inc/index_VipTj_Type.ascx" %>
<%@ Register TagPrefix="uc" TagName="HotNewsList_text11" Src="~/News/HotNewsList_text11.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_Top5News_text" Src="~/Inc/index_Top5News_text.ascx" %>
<%@ Register TagPrefix="uc" TagName="LpListSearch" Src="~/NewHouse/LpListSearch.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_LpListTj_Image" Src="~/NewHouse/Index_LpListTj_Image.ascx" %>
<%@ Register TagPrefix="uc" TagName="LpListTj" Src="~/NewHouse/LpListTj.ascx" %>
<%@ Register TagPrefix="uc" TagName="LpListByHits" Src="~/NewHouse/LpListByHits.ascx" %>
<%@ Register TagPrefix="uc" TagName="LpListTopN" Src="~/NewHouse/LpListTopN.ascx" %>
<%@ Register TagPrefix="uc" TagName="LpListJp" Src="~/NewHouse/LpListJp.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_LpAreaNav" Src="~/NewHouse/index_LpAreaNav.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_LpPriceNav" Src="~/NewHouse/Index_LpPriceNav.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_LpTypeNav" Src="~/NewHouse/Index_LpTypeNav.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_LpSquareNav" Src="~/NewHouse/index_LpSquareNav.ascx" %>
<%@ Register TagPrefix="uc" TagName="LpListAreaNav" Src="~/NewHouse/LpListAreaNav.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>新楼盘</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<h2>楼盘搜索</h2>
<uc:LpListSearch id="LpListSearch1" runat="server" />
<h2>推荐楼盘</h2>
<uc:Index_LpListTj_Image id="Index_LpListTj_Image1" runat="server" />
<uc:LpListTj id="LpListTj1" runat="server" />
<h2>热门楼盘</h2>
<uc:LpListByHits id="LpListByHits1" runat="server" />
<h2>最新楼盘</h2>
<uc:LpListTopN id="LpListTopN1" runat="server" />
<h2>精品楼盘</h2>
<uc:LpListJp id="LpListJp2" runat="server" />
<h2>按区域</h2>
<uc:Index_LpAreaNav id="Index_LpAreaNav2" runat="server" />
<h2>按均价</h2>
<uc:Index_LpPriceNav id="Index_LpPriceNav1" runat="server" />
<h2>按类别</h2>
<uc:Index_LpTypeNav id="Index_LpTypeNav1" runat="server" />
<uc:Index_LpSquareNav id="Index_LpSquareNav1" runat="server" />
<h2>各区楼盘</h2>
<uc:LpListAreaNav id="LpListAreaNav2" runat="server" />
<h2>推荐开发商</h2>
<uc:Index_VipTj_Type id="Index_VipTj_Type1" runat="server" typeId="1" top="5" />
<h2>头条新闻</h2>
<uc:Index_Top5News_text id="Index_Top5News_text1" runat="server" />
<h2>楼市新闻</h2>
<uc:HotNewsList_text11 id="HotNewsList_text1" runat="server" />
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
