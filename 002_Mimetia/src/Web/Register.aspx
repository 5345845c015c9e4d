<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Register" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>会员注册 - <%=WebName%></title>
<script type="text/javascript">
function CheckForm()
{
	if(document.getElementById("txtUserName").value == "") { alert("请输入用户名！"); return false; }
	if(document.getElementById("txtPassword").value == "") { alert("请输入密码！"); return false; }
	if(document.getElementById("txtPassword").value != document.getElementById("txtPassword2").value) { alert("两次输入的密码不一致！"); return false; }
	return true;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<h1>注册成为<%=siteName%>会员</h1>
<table>
<tr><td>用户名</td><td><input type="text" id="txtUserName" runat="server"> <asp:LinkButton id="linkCheckUserName" runat="server">检查用户名是否可用</asp:LinkButton></td></tr>
<tr><td>密码</td><td><input type="password" id="txtPassword" runat="server"></td></tr>
<tr><td>确认密码</td><td><input type="password" id="txtPassword2" runat="server"></td></tr>
<tr><td>密码提示问题</td><td><input type="text" id="txtQuestion" runat="server"></td></tr>
<tr><td>提示答案</td><td><input type="text" id="txtAnswer" runat="server"></td></tr>
<tr><td>姓名</td><td><input type="text" id="txtName" runat="server"></td></tr>
<tr><td>性别</td><td><input type="radio" name="radSex" value="1" checked>男 <input type="radio" name="radSex" value="0">女</td></tr>
<tr><td>电话</td><td><input type="text" id="txtTel1" runat="server"></td></tr>
<tr><td>手机</td><td><input type="text" id="txtTel2" runat="server"></td></tr>
<tr><td>Email</td><td><input type="text" id="txtEmail" runat="server"></td></tr>
<tr><td></td><td><input type="checkbox" id="chkAgreement" runat="server">我已阅读并接受<a href="Info.aspx?id=2" target="_blank">服务条款</a></td></tr>
<tr><td></td><td><input type="submit" id="btnSubmit" runat="server" value="注册" onclick="return CheckForm();"></td></tr>
</table>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
