<%@ Page Language="C#" AutoEventWireup="false" Inherits="FeedBack.ManageLy" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8">
<title>留言管理 - <%=WebName%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../Index.aspx">管理中心</a> | <a href="ManageLy.aspx">全部留言</a> | <a href="ManageLy.aspx?state=0">未审核</a> | <a href="ManageLy.aspx?state=1">已审核</a> | <a href="ManageCount.aspx">访问计数</a></p>
<h1>留言管理</h1>
<p><asp:Label id="lblMsg" runat="server" ForeColor="Red" /></p>
<asp:DataList id="DataList1" runat="server" DataKeyField="fb_id">
<ItemTemplate>
<p><input type="checkbox" name="Chk_ID" value="<%# DataBinder.Eval(Container.DataItem, "fb_id") %>">
<b><%# DataBinder.Eval(Container.DataItem, "title") %></b>
<%# GetState((byte)DataBinder.Eval(Container.DataItem, "state")) %>
<%# DataBinder.Eval(Container.DataItem, "name") %> <%# DataBinder.Eval(Container.DataItem, "email") %>
IP：<%# DataBinder.Eval(Container.DataItem, "ip") %> 浏览：<%# DataBinder.Eval(Container.DataItem, "hits") %>
<%# DataBinder.Eval(Container.DataItem, "addtime", "{0:yyyy-MM-dd HH:mm}") %>
<a href="Reply.aspx?fb_id=<%# DataBinder.Eval(Container.DataItem, "fb_id") %>" target="_blank">回复</a>
<asp:LinkButton id="lnkDel" runat="server" CommandName="Delete" OnClientClick="return confirm('确定要删除此条留言吗？');">删除</asp:LinkButton></p>
<div><%# DataBinder.Eval(Container.DataItem, "content") %></div>
<div>回复：<%# DataBinder.Eval(Container.DataItem, "reply") %></div>
</ItemTemplate>
</asp:DataList>
<p><asp:Button id="btnPass" runat="server" Text="审核" />
<asp:Button id="btnCancel" runat="server" Text="取消审核" />
<asp:Button id="btnDelSel" runat="server" Text="删除所选" /></p>
<p><asp:Label id="lblPageInfo" runat="server" />
<asp:HyperLink id="lnkFirst" runat="server">首页</asp:HyperLink>
<asp:HyperLink id="lnkPrev" runat="server">上一页</asp:HyperLink>
<asp:HyperLink id="lnkNext" runat="server">下一页</asp:HyperLink>
<asp:HyperLink id="lnkLast" runat="server">尾页</asp:HyperLink></p>
</form>
</body>
</html>
