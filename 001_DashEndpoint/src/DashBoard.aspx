<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DashBoard.aspx.cs" Inherits="DashEndpoint.DashBoard" %>
<!DOCTYPE html>
<html>
<head>
    <title>Dashboard</title>
    <script src="Scripts/Dashboard.js"></script>
    <style>
        .column { display: inline-block; vertical-align: top; }
        .widget { border: 1px solid #999; margin: 5px; padding: 5px; width: 350px; }
        #column1 .widget { width: 480px; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <div id="container" style="width: <%= GetContainerWidth() %>px">
            <div id="column1" class="column"><asp:PlaceHolder ID="phColumn1" runat="server" /></div>
            <div id="column2" class="column"><asp:PlaceHolder ID="phColumn2" runat="server" /></div>
            <div id="column3" class="column"><asp:PlaceHolder ID="phColumn3" runat="server" /></div>
        </div>
        <p><a href="WidgetLibrary.aspx">Widget library</a></p>
    </form>
</body>
</html>
