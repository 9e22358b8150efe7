<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<WorkstreamPlatform_WebRole.Views.PlatformRadioButton>" %>
<label><input type="radio" name="<%: Model.name %>" value="<%: Model.value %>"<%= Model.isChecked ? " checked=\"checked\"" : "" %> /> <%: Model.text %></label>
