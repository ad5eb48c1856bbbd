<%@ Application Codebehind="Global.asax.cs" Inherits="HuntSmart.WebApiApplication" Language="C#" %>
