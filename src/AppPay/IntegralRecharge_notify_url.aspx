<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IntegralRecharge_notify_url.aspx.cs" Inherits="WebApi.AppPay.IntegralRecharge_notify_url" %>
