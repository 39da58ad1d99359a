<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="wxPayNotify.aspx.cs" Inherits="WebApi.AppPay.wxPayNotify" %>
