<%@ Page Language="C#" AutoEventWireup="true" Inherits="Mimetia.Web.AD.ShowAD" %>
