<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>Home</title></head>
<body>
    <h2><%: ViewData["Message"] %></h2>
    <p><%= Html.PlatformActionLinkButton<WorkitemController>(c => c.Detail("1"), "Super Workitem") %></p>
    <p><%= Html.ActionLink("About", "About") %></p>
</body>
</html>
