<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Admin.SaveAccount" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title><%=strType%>管理员 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Index.aspx">管理中心</a> &gt; <a href="ManageAccount.aspx">管理员列表</a> &gt; <%=strType%>管理员</p>
<p><asp:Label id="lblMsg" runat="server" /></p>
<p>姓名 <asp:TextBox id="txtAccName" runat="server" /></p>
<p>用户名 <asp:TextBox id="txtUserName" runat="server" /></p>
<p>密码 <asp:TextBox id="txtPassword" runat="server" TextMode="Password" /> <asp:Label id="lblTips" runat="server" /></p>
<p>权限：
<label><input type="checkbox" id="c1" value="1" runat="server"> 系统设置</label>
<label><input type="checkbox" id="c2" value="2" runat="server"> 模块2</label>
<label><input type="checkbox" id="c3" value="3" runat="server"> 新闻审核</label>
<label><input type="checkbox" id="c4" value="4" runat="server"> 新闻删除</label>
<label><input type="checkbox" id="c5" value="5" runat="server"> 新闻类别</label>
<label><input type="checkbox" id="c6" value="6" runat="server"> 管理员</label>
<label><input type="checkbox" id="c7" value="7" runat="server"> 公告</label>
</p>
<p><input type="submit" id="btnOk" runat="server" value="新增"> <asp:Button id="btnReturn" runat="server" Text="返回" CausesValidation="false" /></p>
<asp:Label id="lblCopyright" runat="server" />
</form>
</body>
</html>
