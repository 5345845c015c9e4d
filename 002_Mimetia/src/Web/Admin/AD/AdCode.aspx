<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Admin.AD.AdCode" %>
<%@ Register TagPrefix="uc" TagName="AdminAdHeader" Src="~/Admin/Inc/AdminAdHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdminFooter" Src="~/Inc/AdminFooter.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8">
<title>广告代码</title>
</head>
<body>
<form id="form1" runat="server">
<uc:AdminAdHeader id="AdminAdHeader1" runat="server" />
<h2>广告代码 <%=ADTips%></h2>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<p>将下面的代码复制到网页中要显示广告的位置：</p>
<textarea cols="80" rows="4" readonly>&lt;!--广告代码开始--&gt;
&lt;script src='http://<%=hostName%>/<%=appPath%>AD/ad.aspx?adid=<%=Server.HtmlEncode(ADId)%>'&gt;&lt;/script&gt;
&lt;!--广告代码结束--&gt;</textarea>
<uc:AdminFooter id="AdminFooter1" runat="server" />
</form>
</body>
</html>
