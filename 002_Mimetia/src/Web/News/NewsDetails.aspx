<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.News.NewsDetails" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title><%=strTitle%> - <%=WebName%></title>
</head>
<body>
<p><a href="../index.aspx">首页</a> | <a href="Index.aspx">新闻中心</a><% if(strCatID!=null){ %> | <a href="NewsList.aspx?Cat_ID=<%=strCatID%>"><%=strCatName%></a><% } %></p>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<h1><%=strTitle%></h1>
<p>作者：<%=strAuthor%> 来源：<%=strFrom%> 时间：<%=strDate%> 点击：<%=strHits%></p>
<div><%=strContent%></div>
</body>
</html>
