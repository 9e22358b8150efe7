<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<double>" %>
<%= Html.TextBox("", Model, new { type = "number", step = "any" }) %>
