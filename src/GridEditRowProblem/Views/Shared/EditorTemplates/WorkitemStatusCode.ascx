<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<string>" %>
<%= Html.DropDownListFor(status => status, new WorkitemStatusConstraint().Keys.Select(key => new DropdownValue(key)), code => code.Index, code => code.Text, new Dictionary<string, object>()) %>
