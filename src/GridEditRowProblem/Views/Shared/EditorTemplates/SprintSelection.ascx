<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<WorkstreamPlatform_WebRole.Models.Sprint>" %>
<%= Html.DropDownList("", new SelectList((IEnumerable<Sprint>)ViewData["sprints"], "RowKey", "Title", Model == null ? null : Model.RowKey)) %>
