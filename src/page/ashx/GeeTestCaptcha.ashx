<%@ WebHandler Language="C#" CodeBehind="GeeTestCaptcha.ashx.cs" Class="WebApi.page.ashx.GeeTestCaptcha" %>
