<%@ WebService Language="C#" CodeBehind="MqCenSession.cs" Class="DashEndpoint.MqCenSession" %>
