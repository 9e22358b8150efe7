<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<WorkstreamPlatform_WebRole.Views.PlatformPostButton>" %>
<input type="submit" name="<%: Model.name %>" value="<%: Model.text %>" />
