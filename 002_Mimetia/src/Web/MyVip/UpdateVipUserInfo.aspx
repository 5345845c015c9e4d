<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.MyVip.UpdateVipUserInfo" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>修改公司资料</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="frame.aspx">VIP会员中心</a></p>
<h1>修改公司资料</h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<table>
<tr><td>会员类型</td><td><asp:Label id="lblUserType" runat="server" /></td></tr>
<tr><td>用户名</td><td><asp:Label id="lblUserName" runat="server" /></td></tr>
<tr><td>公司名称</td><td><input type="text" id="txtCompany" runat="server">
<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="txtCompany" ErrorMessage="请输入公司名称" /></td></tr>
<tr><td>地址</td><td><input type="text" id="txtAddr" runat="server"></td></tr>
<tr><td>邮编</td><td><input type="text" id="txtPost" runat="server"></td></tr>
<tr><td>联系人</td><td><input type="text" id="txtLinkMan" runat="server"></td></tr>
<tr><td>电话</td><td><input type="text" id="txtTel" runat="server">
<asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="txtTel" ErrorMessage="请输入电话" /></td></tr>
<tr><td>传真</td><td><input type="text" id="txtFax" runat="server"></td></tr>
<tr><td>Email</td><td><input type="text" id="txtEmail" runat="server">
<asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="txtEmail" ErrorMessage="请输入Email" /></td></tr>
<tr><td>网址</td><td><input type="text" id="txtUrl" runat="server"></td></tr>
<tr><td>备注</td><td><asp:TextBox id="txtNote" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
</table>
<p><input type="submit" id="btnSubmit" runat="server" value="保存"></p>
</form>
</body>
</html>
