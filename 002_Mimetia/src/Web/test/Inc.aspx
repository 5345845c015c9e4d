<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.test.test_Inc" %>
<%@ Register TagPrefix="uc" TagName="LpListAreaNav" Src="~/NewHouse/LpListAreaNav.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>楼盘区域导航</title>
</head>
<body>
<form id="form1" runat="server">
<uc:LpListAreaNav id="LpListAreaNav1" runat="server" />
<asp:DataList id="DataList1" runat="server" />
</form>
</body>
</html>
