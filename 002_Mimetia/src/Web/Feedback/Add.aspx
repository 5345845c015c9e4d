<%@ Page Language="C#" AutoEventWireup="false" ValidateRequest="false" Inherits="Mimetia.Web.Feedback.Add" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="Mimetia" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>发表留言 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../index.aspx">首页</a> | <a href="Index.aspx">留言板</a></p>
<h1>发表留言</h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<p>姓名 <input type="text" id="txtName" runat="server"></p>
<p>性别 <input type="radio" name="radSex" value="1" checked>男 <input type="radio" name="radSex" value="0">女</p>
<p>头像 <select name="txthead">
<option value="1">头像1</option>
<option value="2">头像2</option>
<option value="3">头像3</option>
<option value="4">头像4</option>
</select></p>
<p>电子邮件 <input type="text" id="txtEmail" runat="server"></p>
<p>标题 <input type="text" id="txtTitle" runat="server"></p>
<p>内容（500字以内）<br><FTB:FreeTextBox id="ftbContent" runat="server" /></p>
<p><input type="submit" id="btnAdd" runat="server" value="提交留言"></p>
</form>
</body>
</html>
