<%@ Page Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Admin.ManageNews" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>新闻管理 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Index.aspx">管理中心</a> | <a href="Manage_Cat.aspx">新闻类别</a> | <a href="Manage_Gg.aspx">公告管理</a></p>
<h1>新闻管理</h1>
<p>标题 <asp:TextBox id="txtTitle" runat="server" />
<asp:DropDownList id="DropState" runat="server">
<asp:ListItem Value="-1">所有状态</asp:ListItem>
<asp:ListItem Value="1">已审核</asp:ListItem>
<asp:ListItem Value="0">未审核</asp:ListItem>
</asp:DropDownList>
<asp:DropDownList id="DropCatName" runat="server" />
<asp:Button id="btnSearch" runat="server" Text="搜索" /></p>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" DataKeyField="News_ID"
 AllowPaging="true" AllowCustomPaging="true" PageSize="20" AllowSorting="true">
<PagerStyle Visible="false" />
<Columns>
<asp:TemplateColumn HeaderText="选择">
<ItemTemplate><input type="checkbox" name="Chk_ID" value="<%# DataBinder.Eval(Container.DataItem, "News_ID") %>"></ItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="标题" SortExpression="News_Title">
<ItemTemplate><a href="../News/NewsDetails.aspx?News_Id=<%# DataBinder.Eval(Container.DataItem, "News_ID") %>" target="_blank"><%# getNewsTitle((string)DataBinder.Eval(Container.DataItem, "News_Title"), (byte)DataBinder.Eval(Container.DataItem, "News_IsPicture"), (byte)DataBinder.Eval(Container.DataItem, "News_Type")) %></a></ItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="类别" SortExpression="Cat_ID">
<ItemTemplate><%# getCatName((int)DataBinder.Eval(Container.DataItem, "Cat_ID")) %></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn HeaderText="作者" DataField="News_Author" SortExpression="News_Author" />
<asp:TemplateColumn HeaderText="关键词">
<ItemTemplate><%# getNewsKeyWord((string)DataBinder.Eval(Container.DataItem, "News_KeyWord")) %></ItemTemplate>
</asp:TemplateColumn>
<asp:BoundColumn HeaderText="时间" DataField="News_Date" SortExpression="News_Date" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
<asp:BoundColumn HeaderText="点击" DataField="News_Hits" SortExpression="News_Hits" />
<asp:TemplateColumn HeaderText="状态" SortExpression="News_State">
<ItemTemplate><%# getStateName(Convert.ToBoolean(DataBinder.Eval(Container.DataItem, "News_State"))) %></ItemTemplate>
</asp:TemplateColumn>
<asp:ButtonColumn HeaderText="删除" Text="删除" CommandName="Delete" />
</Columns>
</asp:DataGrid>
<p><asp:Button id="btnPass" runat="server" Text="审核" />
<asp:Button id="btnCancel" runat="server" Text="取消审核" />
<asp:Button id="btnMainNews" runat="server" Text="设为主页新闻" />
<asp:Button id="btnCancelMainNews" runat="server" Text="取消主页新闻" /></p>
<p>共 <asp:Label id="lblAllNum" runat="server" /> 条 每页 <asp:Label id="lblPageCount" runat="server" /> 条
第 <asp:Label id="lblCurr" runat="server" />/<asp:Label id="lblTotal" runat="server" /> 页
<asp:LinkButton id="btnFirst" runat="server" CommandArgument="0" OnClick="PagerButtonClick">首页</asp:LinkButton>
<asp:LinkButton id="btnPrev" runat="server" CommandArgument="prev" OnClick="PagerButtonClick">上一页</asp:LinkButton>
<asp:LinkButton id="btnNext" runat="server" CommandArgument="next" OnClick="PagerButtonClick">下一页</asp:LinkButton>
<asp:LinkButton id="btnLast" runat="server" CommandArgument="last" OnClick="PagerButtonClick">尾页</asp:LinkButton>
转到 <asp:TextBox id="txtCuur" runat="server" Columns="3" /> 页 <asp:Button id="Jump" runat="server" Text="转到" OnClick="JumpGo" /></p>
<asp:Label id="lblCopyright" runat="server" />
</form>
</body>
</html>
