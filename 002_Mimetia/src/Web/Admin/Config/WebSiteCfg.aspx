<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Admin.Config.WebSiteCfg" %>
<%@ Register TagPrefix="uc" TagName="AdminSysHeader" Src="~/Admin/Inc/AdminSysHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdminFooter" Src="~/Inc/AdminFooter.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>网站设置 - <%=WebSiteName%></title>
<script type="text/javascript">
function IsShowControl() { return true; }
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:AdminSysHeader id="AdminSysHeader1" runat="server" />
<h1>网站设置</h1>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table>
<tr><td>网站名称</td><td><input type="text" id="webname" runat="server"></td></tr>
<tr><td>网站地址</td><td><input type="text" id="weburl" runat="server"></td></tr>
<tr><td>联系人</td><td><input type="text" id="weblinkman" runat="server"></td></tr>
<tr><td>Email</td><td><input type="text" id="webemail" runat="server"></td></tr>
<tr><td>电话1</td><td><input type="text" id="webtel1" runat="server"></td></tr>
<tr><td>电话2</td><td><input type="text" id="webtel2" runat="server"></td></tr>
<tr><td>网站类型</td><td><asp:RadioButtonList id="radWebType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">个人</asp:ListItem><asp:ListItem Value="0">中介</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>预约看房</td><td><asp:RadioButtonList id="radOrder" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">开启</asp:ListItem><asp:ListItem Value="0">关闭</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>伪静态</td><td><asp:RadioButtonList id="radUrlReWriting" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">开启</asp:ListItem><asp:ListItem Value="0">关闭</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td><asp:Label id="lblExtName" runat="server" Text="伪静态扩展名" /></td><td><input type="text" id="txtExtName" runat="server"></td></tr>
<tr><td>上传图片</td><td><asp:RadioButtonList id="radUploadImage" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">允许</asp:ListItem><asp:ListItem Value="0">禁止</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>图片审核</td><td><asp:RadioButtonList id="radImageAuditing" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1">开启</asp:ListItem><asp:ListItem Value="0">关闭</asp:ListItem></asp:RadioButtonList></td></tr>
</table>
<p><asp:Button id="btnSet" runat="server" Text="保存设置" OnClick="btnSet_Click" /></p>
<uc:AdminFooter id="AdminFooter1" runat="server" />
</form>
</body>
</html>
