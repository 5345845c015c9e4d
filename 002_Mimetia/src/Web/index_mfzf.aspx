<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.index" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdImages" Src="~/Inc/AdImages.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_Top5News" Src="~/Inc/Index_Top5News.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_Vip_Tj" Src="~/Inc/Index_Vip_Tj.ascx" %>
<%@ Register TagPrefix="uc" TagName="Index_LinkUs" Src="~/Inc/Index_LinkUs.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImageLink" Src="~/Inc/ImageLink.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title><%=WebName%></title>
<script type="text/javascript">
function CheckInput()
{
	if(document.getElementById("txtUserName").value == "" || document.getElementById("txtPassword").value == "")
	{
		alert("请输入用户名和密码！");
		return false;
	}
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<table>
<tr valign="top">
<td>
<h3>会员登录</h3>
<asp:Panel id="panLogin" runat="server">
<p>用户名 <asp:TextBox id="txtUserName" runat="server" /></p>
<p>密码 <asp:TextBox id="txtPassword" runat="server" TextMode="Password" /></p>
<p><input type="image" id="imgLogin" runat="server" src="images/blank.gif" width="60" height="22" alt="登录" title="登录"></p>
<p><a href="Register.aspx">注册</a> | <a href="Forget.aspx">忘记密码</a></p>
</asp:Panel>
<asp:Panel id="panUserInfo" runat="server" Visible="false"><asp:Label id="lblUserInfo" runat="server" /></asp:Panel>
<h3>头条新闻</h3>
<uc:Index_Top5News id="Index_Top5News1" runat="server" />
<h3>联系我们</h3>
<uc:Index_LinkUs id="Index_LinkUs1" runat="server" />
</td>
<td>
<uc:AdImages id="AdImages1" runat="server" />
<h3>出租 <a href="houseList.aspx?type=1">更多</a></h3>
<table>
<asp:Repeater id="Repeater1" runat="server">
<ItemTemplate>
<tr>
<td>[<%# GetAreaName(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Area_ID"))) %>]</td>
<td><a href="Detail.aspx?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# GetSubString(DataBinder.Eval(Container.DataItem, "Addr").ToString(), 16) %></a></td>
<td><%# GetHouseType(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Ht_ID"))) %></td>
<td><%# GetPrice(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Price")), 1) %></td>
<td><%# DataBinder.Eval(Container.DataItem, "AddTime", "{0:yyyy-MM-dd}") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<h3>出售 <a href="houseList.aspx?type=2">更多</a></h3>
<table>
<asp:Repeater id="Repeater2" runat="server">
<ItemTemplate>
<tr>
<td>[<%# GetAreaName(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Area_ID"))) %>]</td>
<td><a href="Detail.aspx?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# GetSubString(DataBinder.Eval(Container.DataItem, "Addr").ToString(), 16) %></a></td>
<td><%# GetHouseType(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Ht_ID"))) %></td>
<td><%# GetPrice(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Price")), 2) %></td>
<td><%# DataBinder.Eval(Container.DataItem, "AddTime", "{0:yyyy-MM-dd}") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<h3>求租 <a href="NeedList.aspx?type=1">更多</a></h3>
<table>
<asp:Repeater id="Repeater3" runat="server">
<ItemTemplate>
<tr>
<td>[<%# GetAreaName(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Area_ID"))) %>]</td>
<td><a href="DetailXq.aspx?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# GetSubString(DataBinder.Eval(Container.DataItem, "Addr").ToString(), 16) %></a></td>
<td><%# GetHouseType(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Ht_ID"))) %></td>
<td><%# GetPrice(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Price")), 1) %></td>
<td><%# DataBinder.Eval(Container.DataItem, "AddTime", "{0:yyyy-MM-dd}") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<h3>求购 <a href="NeedList.aspx?type=2">更多</a></h3>
<table>
<asp:Repeater id="Repeater4" runat="server">
<ItemTemplate>
<tr>
<td>[<%# GetAreaName(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Area_ID"))) %>]</td>
<td><a href="DetailXq.aspx?ID=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# GetSubString(DataBinder.Eval(Container.DataItem, "Addr").ToString(), 16) %></a></td>
<td><%# GetHouseType(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Ht_ID"))) %></td>
<td><%# GetPrice(Convert.ToInt32(DataBinder.Eval(Container.DataItem, "Price")), 2) %></td>
<td><%# DataBinder.Eval(Container.DataItem, "AddTime", "{0:yyyy-MM-dd}") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</td>
<td>
<h3>推荐企业</h3>
<uc:Index_Vip_Tj id="Index_Vip_Tj1" runat="server" />
</td>
</tr>
</table>
<h3>友情链接</h3>
<uc:ImageLink id="ImageLink1" runat="server" />
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
