<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="kcView.aspx.cs" Inherits="WebApi.page.jineng.kcView" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta charset="utf-8" />
    <title>课程</title>
</head>
<body>
    <form id="form1" runat="server">
        <input type="hidden" id="hf_kcId" runat="server" />
        <input type="hidden" id="hf_ly" runat="server" />
        <input type="hidden" id="hf_fxparas" runat="server" />
    </form>
</body>
</html>
