<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="zfbPayReturn.aspx.cs" Inherits="WebApi.AppPay.zfbPayReturn" %>
