<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Admin.Feedback.ManageCount" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>访问计数</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../Index.aspx">管理中心</a> | <a href="ManageLy.aspx">留言管理</a></p>
<h1>访问计数</h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<p>访问人数 <asp:TextBox id="txtCount" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtCount" ErrorMessage="请输入访问人数" />
<asp:RangeValidator id="RangeValidator1" runat="server" ControlToValidate="txtCount" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="请输入0以上的整数" /></p>
<p><input type="submit" id="btnSubmit" runat="server" value="修改">
<input type="submit" id="btnClear" runat="server" value="清零" causesvalidation="false"></p>
</form>
</body>
</html>
