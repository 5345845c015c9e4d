<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.Admin.AD.Index" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>广告管理</title>
</head>
<body>
<form id="form1" runat="server">
<p><a href="../Index.aspx">管理中心</a></p>
<h1>广告管理</h1>
</form>
<form method="get" action="AdCode.aspx">
<p>广告位名称 <input type="text" name="name"> <input type="submit" value="获取广告代码"></p>
</form>
</body>
</html>
