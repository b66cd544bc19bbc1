<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WidgetQuickLinks.ascx.cs" Inherits="DashEndpoint.WidgetComponents.WidgetQuickLinks" %>
<div class="widget" id="widget<%= WidgetID %>">
    <h3><%: WidgetTitle %></h3>
    <p><%: WidgetSubTitle %></p>
    <p><a href="viewredirect.aspx?ViewID=<%= WidgetViewID %>&amp;QueryID=<%= WidgetQueryID %>">Open the view</a></p>
    <p class="widgetData"></p>
    <script>dashShow('<%= WidgetID %>', 'GetData', { ProjectName: DashProject, QueryID: '<%= WidgetQueryID %>' }, function (data) { return data.getElementsByTagName('Record').length + ' calls'; });</script>
</div>
