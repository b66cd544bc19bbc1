<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="viewredirect.aspx.cs" Inherits="DashEndpoint.viewredirect" %>
