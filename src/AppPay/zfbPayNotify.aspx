<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="zfbPayNotify.aspx.cs" Inherits="WebApi.AppPay.zfbPayNotify" %>
