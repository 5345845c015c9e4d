<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.AdminSys.Succeed" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>操作成功 - <%=WebName%></title>
</head>
<body>
<p>操作成功，设置已保存！</p>
<p><a href="Index.aspx">返回管理中心</a></p>
</body>
</html>
