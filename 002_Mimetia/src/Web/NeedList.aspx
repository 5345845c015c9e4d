<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.NeedList" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<%@ Register TagPrefix="uc" TagName="Left" Src="~/Inc/Left.ascx" %>
<%@ Register TagPrefix="uc" TagName="GetNeedListByArea" Src="~/Inc/GetNeedListByArea.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title><%=strType%>信息 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<asp:Panel id="panLogin" runat="server">
用户名 <asp:TextBox id="txtUserName" runat="server" />
密码 <asp:TextBox id="txtPassword" runat="server" TextMode="Password" />
<asp:ImageButton id="imgLogin" runat="server" AlternateText="登录" />
</asp:Panel>
<asp:Panel id="panUserInfo" runat="server" Visible="false"><asp:Label id="lblUserInfo" runat="server" /></asp:Panel>
<table>
<tr valign="top">
<td><uc:Left id="Left1" runat="server" /></td>
<td>
<uc:GetNeedListByArea id="GetNeedListByArea1" runat="server" />
<h1><%=strType%>信息</h1>
<table>
<tr><th>区域</th><th>类型</th><th>地址</th><th>户型</th><th>面积</th><th>价格</th><th>发布时间</th></tr>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<tr>
<td><%# GetAreaName(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Area_ID"))) %></td>
<td><%# GetHouseType(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Ht_ID"))) %></td>
<td><a href="DetailXq.aspx?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# DataBinder.Eval(Container.DataItem, "Addr") %></a></td>
<td><%# DataBinder.Eval(Container.DataItem, "FYHX") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "Square") %>平方米</td>
<td><%# GetPriceUnit(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Price")), bType) %></td>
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
</td>
</tr>
</table>
<asp:Repeater id="Repeater2" runat="server" />
<asp:Repeater id="Repeater3" runat="server" />
<asp:Repeater id="Repeater4" runat="server" />
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
