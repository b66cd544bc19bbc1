<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WidgetPie.ascx.cs" Inherits="DashEndpoint.WidgetComponents.WidgetPie" %>
<div class="widget" id="widget<%= WidgetID %>">
    <h3><%: WidgetTitle %></h3>
    <p><%: WidgetSubTitle %></p>
    <p class="widgetData"></p>
    <script>dashShow('<%= WidgetID %>', 'GetCountGroupBy', { ProjectName: DashProject, QueryID: '<%= WidgetQueryID %>', GroupByFieldID: '<%= WidgetFieldID %>' }, dashGroups);</script>
</div>
