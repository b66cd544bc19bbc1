<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WidgetTotal.ascx.cs" Inherits="DashEndpoint.WidgetComponents.WidgetTotal" %>
<div class="widget" id="widget<%= WidgetID %>">
    <h3><%: WidgetTitle %></h3>
    <p><%: WidgetSubTitle %></p>
    <p class="widgetData"></p>
    <script>dashShow('<%= WidgetID %>', 'GetCount', { ProjectName: DashProject, QueryID: '<%= WidgetQueryID %>' }, function (count) { return count.textContent + ' calls'; });</script>
</div>
