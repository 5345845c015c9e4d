<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Vip.Apply1" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head id="HEAD1" runat="server">
<meta charset="utf-8">
<title>VIP会员申请</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head2" runat="server" />
<h1>VIP会员申请</h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<table>
<tr><td>会员类型</td><td>
<label><input type="radio" name="radUserType" value="1" checked>开发商</label>
<label><input type="radio" name="radUserType" value="2">中介</label>
<label><input type="radio" name="radUserType" value="3">商家</label>
<label><input type="radio" name="radUserType" value="4">个人</label>
</td></tr>
<tr><td>用户名</td><td><input type="text" id="txtUserName" runat="server">
<asp:LinkButton id="lbtnCheckUserName" runat="server" CausesValidation="false" OnClick="lbtnCheckUserName_Click">检查用户名</asp:LinkButton>
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" ErrorMessage="请输入用户名" /></td></tr>
<tr><td>密码</td><td><input type="password" id="txtPassword" runat="server">
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txtPassword" ErrorMessage="请输入密码" /></td></tr>
<tr><td>确认密码</td><td><input type="password" id="txtPassword2" runat="server">
<asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="txtPassword2" ControlToCompare="txtPassword" ErrorMessage="两次输入的密码不一致" /></td></tr>
<tr><td>公司名称</td><td><input type="text" id="txtCompany" runat="server">
<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="txtCompany" ErrorMessage="请输入公司名称" /></td></tr>
<tr><td>地址</td><td><input type="text" id="txtAddr" runat="server"></td></tr>
<tr><td>邮编</td><td><input type="text" id="txtPost" runat="server"></td></tr>
<tr><td>联系人</td><td><input type="text" id="txtLinkMan" runat="server">
<asp:RequiredFieldValidator id="RequiredFieldValidator6" runat="server" ControlToValidate="txtLinkMan" ErrorMessage="请输入联系人" /></td></tr>
<tr><td>电话</td><td><input type="text" id="txtTel" runat="server">
<asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="txtTel" ErrorMessage="请输入电话" /></td></tr>
<tr><td>传真</td><td><input type="text" id="txtFax" runat="server"></td></tr>
<tr><td>Email</td><td><input type="text" id="txtEmail" runat="server">
<asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="txtEmail" ErrorMessage="请输入Email" /></td></tr>
<tr><td>网址</td><td><input type="text" id="txtUrl" runat="server"></td></tr>
<tr><td>备注</td><td><asp:TextBox id="txtNote" runat="server" TextMode="MultiLine" Rows="4" Columns="50" /></td></tr>
</table>
<p><asp:Button id="btnApply" runat="server" Text="提交申请" OnClick="btnApply_Click" /></p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
