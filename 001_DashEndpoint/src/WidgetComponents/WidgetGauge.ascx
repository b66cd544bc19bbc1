<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WidgetGauge.ascx.cs" Inherits="DashEndpoint.WidgetComponents.WidgetGauge" %>
<div class="widget" id="widget<%= WidgetID %>">
    <h3><%: WidgetTitle %></h3>
    <p><%: WidgetSubTitle %></p>
    <p class="widgetData"></p>
    <script>dashShow('<%= WidgetID %>', 'GetPercentage', { TotalProjectName: DashProject, TotalQueryID: '<%= WidgetSecondaryQueryID %>', SubsetProjectName: DashProject, SubsetQueryID: '<%= WidgetQueryID %>' }, function (percentage) { return percentage.textContent + '% (' + percentage.getAttribute('Subset') + ' of ' + percentage.getAttribute('Total') + ')'; });</script>
</div>
