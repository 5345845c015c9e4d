<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>申请成功</title>
</head>
<body>
<h1>申请成功</h1>
<p>您的VIP会员申请已经提交，请等待管理员审核。审核通过后即可登录VIP会员中心。</p>
<p><a href="../Login.aspx">登录</a> | <a href="../index.aspx">返回首页</a></p>
</body>
</html>
