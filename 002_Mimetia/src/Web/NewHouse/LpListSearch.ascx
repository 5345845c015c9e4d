<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.LpListSearch" %>
<p>
地区 <asp:DropDownList id="dropArea" runat="server" />
类别 <asp:DropDownList id="dropHouseType" runat="server" />
均价 <asp:DropDownList id="dropAvgPrice" runat="server">
<asp:ListItem Value="-1">不限...</asp:ListItem>
<asp:ListItem Value="0">1000元以下</asp:ListItem>
<asp:ListItem Value="1">1000-1999元</asp:ListItem>
<asp:ListItem Value="2">2000-2999元</asp:ListItem>
<asp:ListItem Value="3">3000-3999元</asp:ListItem>
<asp:ListItem Value="4">4000-4999元</asp:ListItem>
<asp:ListItem Value="5">5000元以上</asp:ListItem>
</asp:DropDownList>
楼盘名称 <asp:TextBox id="txtLpName" runat="server" />
<asp:Button id="btnSearch" runat="server" Text="搜索" OnClick="btnSearch_Click" />
共有<%=LpCount%>个楼盘
</p>
