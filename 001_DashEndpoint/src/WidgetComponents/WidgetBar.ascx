<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WidgetBar.ascx.cs" Inherits="DashEndpoint.WidgetComponents.WidgetBar" %>
<div class="widget" id="widget<%= WidgetID %>">
    <h3><%: WidgetTitle %></h3>
    <p><%: WidgetSubTitle %></p>
    <p class="widgetData"></p>
    <script>dashShow('<%= WidgetID %>', 'GetCountGroupByTop', { ProjectName: DashProject, QueryID: '<%= WidgetQueryID %>', GroupByFieldID: '<%= WidgetFieldID %>', TopRecordsLimit: 3, ShowOtherColumn: true }, dashGroups);</script>
</div>
