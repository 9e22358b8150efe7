<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>About</title></head>
<body>
    <h2>About</h2>
    <p>GridEditRowProblem: the workitem detail page and its subworkitem grid.</p>
    <p><%= Html.ActionLink("Home", "Index") %></p>
</body>
</html>
