<%@ WebHandler Language="C#" CodeBehind="serviceInterface.ashx.cs" Class="WebApi.page.ashx.serviceInterface" %>
