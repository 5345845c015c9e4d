<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.News.NewsList" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title><%=strCatName%> - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../index.aspx">首页</a> | <a href="Index.aspx">新闻中心</a></p>
<h1 style="color:<%=Webdiy_NewsBgColor%>"><%=strCatName%></h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" ShowHeader="false" AllowPaging="true" PageSize="20">
<PagerStyle Visible="false" />
<Columns>
<asp:TemplateColumn>
<ItemTemplate>
<a href="NewsDetails.aspx?News_Id=<%# DataBinder.Eval(Container.DataItem, "News_ID") %>"><%# DataBinder.Eval(Container.DataItem, "News_Title") %></a>
<%# GetNewPic((DateTime)DataBinder.Eval(Container.DataItem, "News_Date")) %>
</ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn DataField="News_Date" DataFormatString="{0:yyyy-MM-dd}" />
</Columns>
</asp:DataGrid>
<p>共 <asp:Label id="lblAllNum" runat="server" /> 条 第 <asp:Label id="lblCurr" runat="server" />/<asp:Label id="lblTotal" runat="server" /> 页
<asp:LinkButton id="btnFirst" runat="server" CommandArgument="0" OnClick="PagerButtonClick">首页</asp:LinkButton>
<asp:LinkButton id="btnPrev" runat="server" CommandArgument="prev" OnClick="PagerButtonClick">上一页</asp:LinkButton>
<asp:LinkButton id="btnNext" runat="server" CommandArgument="next" OnClick="PagerButtonClick">下一页</asp:LinkButton>
<asp:LinkButton id="btnLast" runat="server" CommandArgument="last" OnClick="PagerButtonClick">尾页</asp:LinkButton></p>
<asp:Label id="lblCopyright" runat="server" />
</form>
</body>
</html>
