<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="KillSession.aspx.cs" Inherits="DashEndpoint.KillSession" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Session closed</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>The dashboard session is closed.</p>
    </form>
</body>
</html>
