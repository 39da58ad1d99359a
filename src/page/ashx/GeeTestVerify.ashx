<%@ WebHandler Language="C#" CodeBehind="GeeTestVerify.ashx.cs" Class="WebApi.page.ashx.GeeTestVerify" %>
