<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Inc.Foot" %>
<hr>
<table>
<tr><td>
<a href="<%=appPath%>/Info.aspx?id=1">关于我们</a> |
<a href="<%=appPath%>/Info.aspx?id=2">免责声明</a> |
<a href="<%=appPath%>/Info.aspx?id=3">网站地图</a> |
<a href="<%=appPath%>/Info.aspx?id=4">联系我们</a> |
<a href="<%=appPath%>/Help/UrlRewriting.aspx">静态网址</a>
</td></tr>
<tr><td>Copyright &copy; <a href="<%=WebUrl%>"><%=WebName%></a></td></tr>
<tr id="TRStatInfo" runat="server"><td>访问人次：<%=Application["counter"]%></td></tr>
</table>
