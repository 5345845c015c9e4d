<%@ Page Language="C#" AutoEventWireup="false" ValidateRequest="false" Inherits="Mimetia.Web.MyVip.UpdateAdvVipUserInfo" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="Mimetia" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>公司简介、招聘和Logo</title>
</head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<p><a href="frame.aspx">VIP会员中心</a></p>
<h1>公司简介、招聘和Logo</h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<asp:TextBox id="txtManage" runat="server" Visible="false" />
<table>
<tr><td>公司简介</td><td><FTB:FreeTextBox id="txtIntro" runat="server" /></td></tr>
<tr><td>招聘信息</td><td><FTB:FreeTextBox id="txtJobInfo" runat="server" /></td></tr>
<tr><td>Logo 1</td><td><img src="<%=PhotoUrl == "NoPhoto.gif" ? "../images/blank.gif" : "../UploadVipImages/" + PhotoUrl%>" width="120" height="60" alt="Logo 1"><br>
<input type="file" id="File1" runat="server"></td></tr>
<tr><td>Logo 2</td><td><img src="<%=Photo2Url == "NoPhoto.gif" ? "../images/blank.gif" : "../UploadVipImages/" + Photo2Url%>" width="120" height="60" alt="Logo 2"><br>
<input type="file" id="File2" runat="server"></td></tr>
</table>
<p>Logo只能是JPG或GIF图片，大小不超过<%=System.Configuration.ConfigurationManager.AppSettings["Jalrirex_UploadLpImageMaxSize"]%>K。</p>
<p><input type="submit" id="btnSubmit" runat="server" value="保存"></p>
</form>
</body>
</html>
