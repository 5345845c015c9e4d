<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Admin.Vip.ManageNewHouse" %>
<%@ Register TagPrefix="uc" TagName="AdminVipHeader" Src="~/Admin/Inc/AdminVipHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdminFooter" Src="~/Inc/AdminFooter.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
<meta charset="utf-8">
<title>楼盘推荐 - <%=WebName%></title>
</head>
<body>
<form id="Form1" runat="server">
<uc:AdminVipHeader id="AdminVipHeader1" runat="server" />
<h1>楼盘推荐</h1>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table border="1">
<tr><th>选择</th><th>楼盘名称</th><th>区域</th><th>户型</th><th>均价</th><th>开发商</th><th>推荐</th></tr>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<tr>
<td><input type="checkbox" name="Chk_ID" value="<%# Eval("Lp_ID") %>"></td>
<td><%# Eval("LpName") %></td>
<td><%# GetAreaName((int)Eval("Area_ID")) %></td>
<td><%# Eval("Ht_NameList") %></td>
<td><%# Eval("AvgPrice") %></td>
<td><%# Eval("Developer") %></td>
<td><%# GetTjType((byte)Eval("LpShowType")) %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<p><asp:Button id="btnTextTj" runat="server" Text="文本推荐" OnClick="btnTextTj_Click" />
<asp:Button id="btnImageTj" runat="server" Text="图片推荐" OnClick="btnImageTj_Click" />
<asp:Button id="btnCancelText" runat="server" Text="取消推荐" OnClick="btnCancelText_Click" /></p>
<p><asp:Label id="lblPageInfo" runat="server" />
<asp:HyperLink id="lnkFirst" runat="server" Text="首页" />
<asp:HyperLink id="lnkPrev" runat="server" Text="上一页" />
<asp:HyperLink id="lnkNext" runat="server" Text="下一页" />
<asp:HyperLink id="lnkLast" runat="server" Text="尾页" /></p>
<uc:AdminFooter id="AdminFooter1" runat="server" />
</form>
</body>
</html>
