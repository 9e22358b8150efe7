<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<WorkstreamPlatform_WebRole.Views.PlatformCheckBox>" %>
<label><input type="checkbox" name="<%: Model.name %>" value="true"<%= Model.isChecked ? " checked=\"checked\"" : "" %><%= Model.readOnly ? " disabled=\"disabled\"" : "" %> /> <%: Model.labelText %></label>
