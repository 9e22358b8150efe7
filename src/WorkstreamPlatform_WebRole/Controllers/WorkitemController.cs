/*
 * Serves Telerik grid Ajax actions and a detail page for workitems, all built from a fixed
 * in-memory list. Every grid action, delete, insert and update included, goes through
 * SelectGridModel, which copies two hard-coded workitems into grid rows, calls SumRows and returns
 * rows wrapped in a GridModel. SecureWorkitem HTML-encodes Title and Description when they are
 * set.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using Telerik.Web.Mvc;
using System.Data.SqlClient;

using WorkstreamPlatform_WebRole.Models;
using WorkstreamPlatform_WebRole.Views;

namespace WorkstreamPlatform_WebRole.Controllers
{
    public class WorkitemController : Controller
  {
    [GridAction]
    public ActionResult AjaxGridRootSelect()
    {
        WorkitemGridPattern viewModel = SelectGridModel(string.Empty);

        // The GridAction attribute turns this GridModel into the Ajax response the Telerik grid
        // expects.
        return View(new GridModel(viewModel.gridRows));
    }

    [GridAction]
    public ActionResult AjaxGridSelectForSuper(string fatherId)
    {
        WorkitemGridPattern viewModel = SelectGridModel(fatherId);

        return View(new GridModel(viewModel.gridRows));
    }

    /// <summary>
    /// Copies field by field into WorkitemGridRow, so only the ten listed properties reach the
    /// grid.
    /// </summary>
    private WorkitemGridPattern SelectGridModel(string fatherId)
    {
        WorkitemGridPattern viewModel = new WorkitemGridPattern();

        // fixed table slice
        List<Workitem> origSelection = new List<Workitem>() {
            new Workitem() { Title = "First Subworkitem", RemainingDays = 1, Status = "Open" },
            new Workitem() { Title = "Second Subworkitem", RemainingDays = 2, Status = "Open" } };

        // copy selection to view selection
        foreach (Workitem workitem in origSelection)
        {
            WorkitemGridRow displayWorkitem = new WorkitemGridRow();
        
            displayWorkitem.PartitionKey = workitem.PartitionKey;
            displayWorkitem.RowKey = workitem.RowKey;
            displayWorkitem.Title = workitem.Title;
            displayWorkitem.Important = workitem.Important;
            displayWorkitem.Urgent = workitem.Urgent;
            displayWorkitem.Status = workitem.Status;
            displayWorkitem.FreeRemainingDays = workitem.FreeRemainingDays;
            displayWorkitem.FreeRemainingHours = workitem.FreeRemainingHours;
            displayWorkitem.RemainingDays = workitem.RemainingDays;
            displayWorkitem.RemainingHours = workitem.RemainingHours;
            viewModel.gridRows.Add(displayWorkitem);
        }

        viewModel.SumRows();

        return viewModel;
    }

    [GridAction]
    public ActionResult AjaxGridDelete(string id)
    {
        WorkitemGridPattern viewModel = SelectGridModel(string.Empty);

        return View(new GridModel(viewModel.gridRows));
    }

    [GridAction]
    public ActionResult AjaxGridInsert(string fatherId)
    {
        WorkitemGridPattern viewModel = SelectGridModel(fatherId);

        return View(new GridModel(viewModel.gridRows));
    }

    [GridAction]
    public ActionResult AjaxGridUpdate(string id, string SprintModel)
    {
        WorkitemGridRow objToUpdate = new WorkitemGridRow();
        // Fills a fresh row from the posted values; TryUpdateModel reports a binding failure by
        // returning false instead of throwing.
        TryUpdateModel(objToUpdate);

        // Replies with the root selection so the grid redraws its whole row set.
        WorkitemGridPattern viewModel = SelectGridModel(string.Empty);
        return View(new GridModel(viewModel.gridRows));
    }

    public ActionResult Detail(string id)
    {
        // Two sample sprints dated now in UTC reach the view through ViewData under the key
        // sprints.
        ViewData["sprints"] =
            new List<Sprint>() { new Sprint() {Title="First Sprint", Date=DateTime.UtcNow}, new Sprint() {Title="Second Sprint", Date=DateTime.UtcNow} };

        // provide grid with key of caller to determine subselect
        WorkitemDetailView detailView = new WorkitemDetailView();
        // Keeps the caller's id as the parent key of the subworkitem table.
        detailView.subworkitemTable.fatherKey = id;
        // Stores an expression naming AjaxGridSelectForSuper with this id, so the subgrid's Ajax
        // select calls back with the same key as fatherId.
        detailView.subworkitemGrid.ajaxSelectAction = (c => c.AjaxGridSelectForSuper (id));
        detailView.subworkitemGrid.viewSprints = true;
        detailView.subworkitemGrid.viewActionDelete = true;

        // content of workitem is rendered from entity content
        Workitem workitem = new Workitem() { Title = "Super Workitem" };
        detailView.detailFields.workitem = new RenderWorkitem(workitem);

        return View(detailView);
    }
    }

    /// <summary>
    /// Encoding happens on set, so the stored value is already HTML-encoded and the getters return
    /// it unchanged; setting a&lt;b stores a&amp;lt;b.
    /// </summary>
    public class SecureWorkitem : Workitem
    {
        public override string Title
      {
        get { return base.Title; }
        set { base.Title = HttpUtility.HtmlEncode(value); }
      }

        public override string Description
      {
        get { return base.Description; }
        set { base.Description = HttpUtility.HtmlEncode(value); }
      }
    }
}
