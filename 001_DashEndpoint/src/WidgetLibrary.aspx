<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WidgetLibrary.aspx.cs" Inherits="DashEndpoint.WidgetLibrary" %>
<!DOCTYPE html>
<html>
<head>
    <title>Widget library</title>
    <script src="Scripts/Dashboard.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Repeater ID="rptLibraryWidgets" runat="server">
            <ItemTemplate>
                <div class="libWidget">
                    <img src="<%# Eval("LibraryImage") %>" alt="" />
                    <h3><%# Eval("Title") %></h3>
                    <p><%# Eval("Description") %></p>
                    <input type="button" id="<%# Eval("buttonID") %>" class="<%# Eval("buttonClass") %>" value="<%# Eval("buttonTitle") %>" data-status="<%# Eval("Status") %>" onclick="libClick(this)" />
                </div>
            </ItemTemplate>
        </asp:Repeater>
        <p><a href="DashBoard.aspx">Dashboard</a></p>
    </form>
</body>
</html>
