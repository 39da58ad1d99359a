<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="huidiao.aspx.cs" Inherits="WebApi.page.caocao.huidiao" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta charset="utf-8" />
    <title>回调</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
