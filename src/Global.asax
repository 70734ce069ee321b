<%@ Application Codebehind="Global.asax.cs" Inherits="Term_Project.MvcApplication" Language="C#" %>
