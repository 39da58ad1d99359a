<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="confirmPay.aspx.cs" Inherits="WebApi.AppPay.confirmPay" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>确认支付</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
