<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="payResult.aspx.cs" Inherits="WebApi.AppPay.payResult" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>支付结果</title></head>
<body>
    <form id="form1" runat="server">
        <p>订单号：<%= orderId %></p>
        <p>支付方式：<%= payTypes == 2 ? "微信" : payTypes == 1 ? "支付宝" : "" %></p>
        <p>交易号：<%= payNum %></p>
        <p>支付时间：<%= payTime %></p>
    </form>
</body>
</html>
