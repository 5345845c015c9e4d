<%@ Control Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.NewHouse.Index_LpSquareNav" %>
<%-- 按面积导航:没有按面积列出楼盘的页面,暂无内容 --%>
