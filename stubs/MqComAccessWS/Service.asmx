<%-- Stand-in for the records web service (see Service.asmx.cs). --%>
<%@ WebService Language="C#" Class="MqComAccessWS.Service" %>
