<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IntegralRecharge.aspx.cs" Inherits="WebApi.AppPay.IntegralRecharge" %>
