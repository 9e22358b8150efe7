<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<WorkstreamPlatform_WebRole.Views.PlatformCheckList>" %>
<fieldset>
    <legend><%: Model.title %></legend>
    <% foreach (KeyValuePair<String, bool> entry in Model.dict) { %>
        <%= Html.PlatformCheckBox(entry) %>
    <% } %>
</fieldset>
