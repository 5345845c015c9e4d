<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.MyVip.MyNewHouse" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="MyVipLeft" Src="~/Inc/MyVipLeft.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>我的楼盘 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<table>
<tr>
<td valign="top"><uc:MyVipLeft id="MyLeft1" runat="server" /></td>
<td valign="top">
<h1>我的楼盘</h1>
<table>
<tr><th>楼盘名称</th><th>区域</th><th>户型</th><th>均价</th><th>开发商</th><th>地址</th><th>电话</th><th>开盘时间</th><th>入住时间</th></tr>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<tr>
<td><a href="ManageNewHouseInfo.aspx?Lp_ID=<%# DataBinder.Eval(Container.DataItem, "Lp_ID") %>"><%# DataBinder.Eval(Container.DataItem, "LpName") %></a></td>
<td><%# GetAreaName(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Area_ID"))) %></td>
<td><%# DataBinder.Eval(Container.DataItem, "Ht_NameList") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "AvgPrice") %>元/平方米</td>
<td><%# DataBinder.Eval(Container.DataItem, "Developer") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "Addr") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "Tel") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "SellTime", "{0:yyyy-MM-dd}") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "IntoTime", "{0:yyyy-MM-dd}") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<asp:Label id="lblPageInfo" runat="server" />
<asp:HyperLink id="lnkFirst" runat="server">首页</asp:HyperLink>
<asp:HyperLink id="lnkPrev" runat="server">上一页</asp:HyperLink>
<asp:HyperLink id="lnkNext" runat="server">下一页</asp:HyperLink>
<asp:HyperLink id="lnkLast" runat="server">尾页</asp:HyperLink>
</td>
</tr>
</table>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
