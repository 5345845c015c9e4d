<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.ManageLpPhotoList" %>
<%@ Register TagPrefix="uc" TagName="Head" Src="~/Inc/Head.ascx" %>
<%@ Register TagPrefix="uc" TagName="Foot" Src="~/Inc/Foot.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>楼盘相册</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Head id="Head1" runat="server" />
<h1><%=Server.HtmlEncode(LpName ?? "")%> <%=PhotoTitle%></h1>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" DataKeyField="Photo_ID" AllowPaging="true">
<Columns>
<asp:TemplateColumn HeaderText="图片">
<ItemTemplate><img src="../UploadImages/VipInfoImages/<%# Eval("Photo_Url") %>" width="120" height="90" alt=""></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn DataField="Photo_Title" HeaderText="名称" />
<asp:EditCommandColumn EditText="改名" UpdateText="保存" CancelText="取消" />
<asp:ButtonColumn Text="删除" CommandName="Delete" />
</Columns>
</asp:DataGrid>
<asp:Label id="lblMsg" runat="server" />
<p><a href="../MyVip/ManageNewHouseInfo.aspx?Lp_ID=<%=Server.UrlEncode(lp_id ?? "")%>">返回楼盘管理</a></p>
<uc:Foot id="Foot1" runat="server" />
</form>
</body>
</html>
