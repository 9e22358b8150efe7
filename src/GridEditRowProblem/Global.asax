<%@ Application Codebehind="Global.asax.cs" Inherits="GridEditRowProblem.MvcApplication" Language="C#" %>
