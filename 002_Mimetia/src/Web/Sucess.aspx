<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Sucess" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>操作成功 - <%=WebName%></title>
</head>
<body>
<p>操作成功！</p>
<p><a href="my/Index.aspx">会员中心</a> | <a href="index.aspx">返回首页</a></p>
</body>
</html>
