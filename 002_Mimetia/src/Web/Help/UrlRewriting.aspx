<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Help.UrlRewriting" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>静态网址说明</title>
</head>
<body>
<form id="form1" runat="server">
<uc:Head id="Head1" runat="server" />
<h1>静态网址说明</h1>
<p>本站的新闻页面使用静态形式的网址，例如 <a href="../News/d1.aspx">/News/d1.aspx</a> 表示编号为1的新闻，
它与 /News/NewsDetails.aspx?News_Id=1 是同一个页面。</p>
<p>静态网址便于记忆和收藏，也便于搜索引擎收录。管理员可在后台“网站设置”中开启或关闭网址重写，并设置扩展名（默认为 .aspx）。</p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
