<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.DetailXq" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title><%=strArea%><%=strFYHX%><%=strInfoType%> - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<h1><%=strTS%></h1>
<table>
<tr><td>编号</td><td><asp:Label id="lblId" runat="server" /></td><td>类别</td><td><asp:Label id="lblType" runat="server" /></td></tr>
<tr><td>区域</td><td><asp:Label id="lblArea" runat="server" /></td><td>类型</td><td><asp:Label id="lblHouseType" runat="server" /></td></tr>
<tr><td>地址</td><td colspan="3"><asp:Label id="lblAddr" runat="server" /></td></tr>
<tr><td>户型</td><td><asp:Label id="lblFYHX" runat="server" /></td><td>装修</td><td><asp:Label id="lblZXQK" runat="server" /></td></tr>
<tr><td>面积</td><td><asp:Label id="lblSquare" runat="server" />平方米</td><td>价格</td><td><asp:Label id="lblPrice" runat="server" /></td></tr>
<tr><td>其他说明</td><td colspan="3"><asp:Label id="lblOther" runat="server" /></td></tr>
<tr><td>联系人</td><td><asp:Label id="lblLinkMan" runat="server" /></td><td>Email</td><td><asp:Label id="lblEmail" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:Label id="lblTel1" runat="server" /></td><td>手机</td><td><asp:Label id="lblTel2" runat="server" /></td></tr>
<tr><td>发布时间</td><td><asp:Label id="lblAddTime" runat="server" /></td><td>有效期</td><td><asp:Label id="lblExpire" runat="server" /></td></tr>
</table>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
