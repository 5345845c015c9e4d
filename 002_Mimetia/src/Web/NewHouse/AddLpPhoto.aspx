<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.AddLpPhoto" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>上传楼盘图片</title>
</head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<uc:Head id="Head1" runat="server" />
<h1><%=Server.HtmlEncode(LpName ?? "")%> <%=PhotoTitle%></h1>
<p><img src="../UploadImages/VipInfoImages/<%=PhotoUrl%>" alt="<%=PhotoTitle%>"></p>
<p><input type="file" id="File1" runat="server"> (JPG或GIF)</p>
<p><asp:Button id="btnUpload" runat="server" Text="上传" OnClick="btnUpload_Click" /></p>
<p><asp:Label id="LblMsg" runat="server" /></p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
