<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.my.MyRentSell" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>我的出租出售信息 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<h1>我的出租出售信息</h1>
<p><a href="Index.aspx">会员中心</a></p>
<table>
<tr><th>编号</th><th>类别</th><th>区域</th><th>类型</th><th>地址</th><th>户型</th><th>面积</th><th>价格</th><th>发布时间</th></tr>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "ID") %></td>
<td><%# GetInfoType(Convert.ToByte(DataBinder.Eval(Container.DataItem, "Type"))) %></td>
<td><%# GetAreaName(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Area_ID"))) %></td>
<td><%# GetHouseType(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Ht_ID"))) %></td>
<td><a href="../Detail.aspx?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# DataBinder.Eval(Container.DataItem, "Addr") %></a></td>
<td><%# DataBinder.Eval(Container.DataItem, "FYHX") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "Square") %>平方米</td>
<td><%# DataBinder.Eval(Container.DataItem, "Price") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "AddTime", "{0:yyyy-MM-dd}") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<asp:Label id="lblPageInfo" runat="server" />
<asp:HyperLink id="lnkFirst" runat="server">首页</asp:HyperLink>
<asp:HyperLink id="lnkPrev" runat="server">上一页</asp:HyperLink>
<asp:HyperLink id="lnkNext" runat="server">下一页</asp:HyperLink>
<asp:HyperLink id="lnkLast" runat="server">尾页</asp:HyperLink>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
