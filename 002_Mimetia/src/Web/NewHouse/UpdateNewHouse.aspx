<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.UpdateNewHouse" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>修改楼盘信息</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<h1>修改楼盘信息</h1>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table>
<tr><td>所在区域</td><td><asp:DropDownList id="ddlArea" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="ddlArea" InitialValue="0" ErrorMessage="请选择区域" /></td></tr>
<tr><td>物业类别</td><td><asp:CheckBoxList id="cblHouseType" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td>楼盘名称</td><td><asp:TextBox id="LpName" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="LpName" ErrorMessage="请填写楼盘名称" /></td></tr>
<tr><td>楼盘地址</td><td><asp:TextBox id="Addr" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="Addr" ErrorMessage="请填写楼盘地址" /></td></tr>
<tr><td>占地面积</td><td><asp:TextBox id="Square" runat="server" /></td></tr>
<tr><td>绿化率</td><td><asp:TextBox id="lhl" runat="server" /></td></tr>
<tr><td>建筑结构</td><td><asp:TextBox id="jzjg" runat="server" /></td></tr>
<tr><td>产权年限</td><td><asp:TextBox id="Age" runat="server" /></td></tr>
<tr><td>均价(元/平方米)</td><td><asp:TextBox id="AvgPrice" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator6" runat="server" ControlToValidate="AvgPrice" ErrorMessage="请填写均价" />
<asp:RangeValidator id="RangeValidator2" runat="server" ControlToValidate="AvgPrice" Type="Integer" MinimumValue="0" MaximumValue="1000000" ErrorMessage="均价须为整数" /></td></tr>
<tr><td>装修标准</td><td><asp:TextBox id="zxbz" runat="server" /></td></tr>
<tr><td>户型面积范围</td><td><asp:TextBox id="hxmzfw" runat="server" /></td></tr>
<tr><td>开盘时间</td><td><asp:TextBox id="SellTime" runat="server" />
<asp:CompareValidator id="CompareValidator3" runat="server" ControlToValidate="SellTime" Operator="DataTypeCheck" Type="Date" ErrorMessage="日期格式如2008-01-01" /></td></tr>
<tr><td>入住时间</td><td><asp:TextBox id="IntoTime" runat="server" />
<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="IntoTime" Operator="DataTypeCheck" Type="Date" ErrorMessage="日期格式如2008-01-01" /></td></tr>
<tr><td>楼盘状态</td><td><asp:CheckBoxList id="cblLpzt" runat="server" RepeatDirection="Horizontal">
<asp:ListItem>期房</asp:ListItem>
<asp:ListItem>现房</asp:ListItem>
<asp:ListItem>在售</asp:ListItem>
<asp:ListItem>售完</asp:ListItem>
</asp:CheckBoxList></td></tr>
<tr><td>供暖方式</td><td><asp:TextBox id="HeatType" runat="server" /></td></tr>
<tr><td>付款方式</td><td><asp:CheckBoxList id="cblPayType" runat="server" RepeatDirection="Horizontal">
<asp:ListItem>一次性付款</asp:ListItem>
<asp:ListItem>分期付款</asp:ListItem>
<asp:ListItem>银行按揭</asp:ListItem>
</asp:CheckBoxList></td></tr>
<tr><td>售楼电话</td><td><asp:TextBox id="Tel" runat="server" /></td></tr>
<tr><td>开发商</td><td><asp:TextBox id="Developer" runat="server" /></td></tr>
<tr><td>物业费</td><td><asp:TextBox id="wyf" runat="server" /></td></tr>
<tr><td>楼盘介绍</td><td><asp:TextBox id="Intro" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
<tr><td>交通状况</td><td><asp:TextBox id="jtqk" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
<tr><td>配套设施</td><td><asp:TextBox id="ptss" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></td></tr>
</table>
<p><asp:Button id="btnSubmit" runat="server" Text="提交" OnClick="btnSubmit_Click" /></p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
