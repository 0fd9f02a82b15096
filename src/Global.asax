<%@ Application Codebehind="Global.asax.cs" Inherits="SoapUIWebAPI.WebApiApplication" Language="C#" %>
