<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PeixunKecheng_notify_url.aspx.cs" Inherits="WebApi.AppPay.PeixunKecheng_notify_url" %>
