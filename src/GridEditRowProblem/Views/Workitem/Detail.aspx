<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<WorkstreamPlatform_WebRole.Controllers.WorkitemDetailView>" %>
<% RenderWorkitem workitem = Model.detailFields.workitem;
   WorkitemGridPattern grid = Model.subworkitemGrid;
   // the editors of a grid row, from the UIHints of WorkitemGridRow
   HtmlHelper<WorkitemGridRow> row = new HtmlHelper<WorkitemGridRow>(ViewContext, new ViewUserControl<WorkitemGridRow>() {
       ViewData = new ViewDataDictionary<WorkitemGridRow>(new WorkitemGridRow()) { { "sprints", ViewData["sprints"] } } }); %>
<!DOCTYPE html>
<html>
<head><title><%: workitem.Title %></title></head>
<body>
    <h2><%: workitem.Title %></h2>
    <p><%: workitem.Description %></p>
    <% if (Model.detailFields.viewMode == WorkitemDetailFieldsPattern.ViewMode.standard) { %>
        <p><%= Html.PlatformCheckBox("Urgent", workitem.Urgent, "Urgent", true) %>
           <%= Html.PlatformCheckBox("Important", workitem.Important, "Important", true) %></p>
    <% } %>

    <h3>Subworkitems</h3>
    <p><span id="refresh"><%= Html.PlatformActionLinkButton(grid.ajaxSelectAction, "Refresh") %></span>
       <button type="button" id="insert">Insert</button></p>
    <table id="grid" border="1">
        <thead><tr><th>Title</th><th>Status</th><% if (grid.viewSprints) { %><th>Sprint</th><% } %>
            <th>RemainingDays</th><th>RemainingHours</th><th>Chartlet</th><th></th></tr></thead>
        <tbody></tbody>
    </table>
    <template id="editRow"><tr>
        <td><%= row.EditorFor(m => m.Title) %></td>
        <td><%= row.EditorFor(m => m.Status) %></td>
        <% if (grid.viewSprints) { %><td><%= row.EditorFor(m => m.SprintModel) %></td><% } %>
        <td><%= row.EditorFor(m => m.RemainingDays) %></td>
        <td><%= row.EditorFor(m => m.RemainingHours) %></td>
        <td colspan="2"><button type="button" class="update">Update</button>
            <button type="button" class="cancel">Cancel</button> <span class="errors"></span></td>
    </tr></template>

    <script>
        var rows = document.querySelector('#grid tbody'), refresh = document.querySelector('#refresh a'), editing = null;
        var viewSprints = <%= grid.viewSprints ? "true" : "false" %>, viewActionDelete = <%= grid.viewActionDelete ? "true" : "false" %>;
        var updateUrl = '<%= Url.Action("AjaxGridUpdate") %>', deleteUrl = '<%= Url.Action("AjaxGridDelete") %>',
            insertUrl = '<%= Url.Action("AjaxGridInsert", new { fatherId = Model.subworkitemTable.fatherKey }) %>';

        // posts to a grid action and redraws the grid from its answer, or shows its errors in the edit row
        function post(url, data) {
            fetch(url, { method: 'POST', body: data, headers: { 'X-Requested-With': 'XMLHttpRequest' } })
                .then(function (answer) { return answer.json(); })
                .then(function (answer) {
                    if (answer.errors.length && editing) editing.querySelector('.errors').textContent = answer.errors.join(' ');
                    else draw(answer.data);
                });
        }

        function button(cell, text, onclick) {
            var element = cell.appendChild(document.createElement('button'));
            element.type = 'button'; element.textContent = text; element.onclick = onclick;
        }

        function draw(data) {
            rows.innerHTML = ''; editing = null;
            data.forEach(function (item) {
                var tr = rows.insertRow();
                var texts = viewSprints ? [item.Title, item.Status, item.Sprint] : [item.Title, item.Status];
                texts.concat([item.RemainingDays, item.RemainingHours]).forEach(function (text) { tr.insertCell().textContent = text; });
                var chartlet = tr.insertCell().appendChild(document.createElement('img'));
                chartlet.src = chartlet.alt = item.chartlet;
                var commands = tr.insertCell();
                button(commands, 'Edit', function () { edit(item, tr); });
                if (viewActionDelete) button(commands, 'Delete', function () { post(deleteUrl, new URLSearchParams({ id: item.RowKey })); });
            });
        }

        // opens the edit row below the row, or on top for a new row
        function edit(data, tr) {
            if (editing) editing.remove();
            editing = document.getElementById('editRow').content.firstElementChild.cloneNode(true);
            var fields = editing.querySelectorAll('input, select');
            fields.forEach(function (field) { if (data && data[field.name] != null) field.value = data[field.name]; });
            editing.querySelector('.update').onclick = function () {
                var values = new URLSearchParams();
                fields.forEach(function (field) { values.append(field.name, field.value); });
                if (data) values.append('id', data.RowKey);
                post(data ? updateUrl : insertUrl, values);
            };
            editing.querySelector('.cancel').onclick = function () { editing.remove(); editing = null; };
            if (tr) tr.after(editing); else rows.prepend(editing);
        }

        refresh.onclick = function (event) { event.preventDefault(); post(refresh.href); };
        document.getElementById('insert').onclick = function () { edit(null, null); };
        post(refresh.href);
    </script>
</body>
</html>
