<%@ WebService Language="C#" CodeBehind="Dashboard.asmx.cs" Class="DashEndpoint.Dashboard" %>
