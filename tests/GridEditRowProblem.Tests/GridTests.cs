/*
 * Checks the grid side of workitems: the ajax root select, the effort total that SumRows copies
 * onto each row, and MVC binding of a posted sprint key into a grid row.
 */
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using WorkstreamPlatform_WebRole.Controllers;
using WorkstreamPlatform_WebRole.Views;
using Xunit;

namespace GridEditRowProblem.Tests
{
    public class GridTests
    {
        [Fact]
        public void RootSelectAnswersTheRowsWithTheirShareOfTheSummedEffort()
        {
            // Calling the action directly runs no filters, so the rows are read from the GridModel
            // in the view data rather than from JSON.
            ViewResult result = (ViewResult)new WorkitemController().AjaxGridRootSelect();
            WorkitemGridRow[] rows = ((GridModel)result.ViewData.Model).Data.Cast<WorkitemGridRow>().ToArray();

            // Both rows hold the same 24 hours because SumRows writes one total to every row; each
            // chartlet pair adds up to 100.
            Assert.Equal(new[] { 24.0, 24.0 }, rows.Select(r => r.effort));
            Assert.EndsWith("chd=t:34,66", rows[0].chartlet);
            Assert.EndsWith("chd=t:67,33", rows[1].chartlet);
        }

        [Fact]
        public void SumRowsCountsHoursAndARowWithoutEffortShowsNoShare()
        {
            WorkitemGridPattern grid = new WorkitemGridPattern();
            grid.gridRows.Add(new WorkitemGridRow() { RemainingDays = 1, RemainingHours = 4 });
            grid.SumRows();
            // A day counts as 8 hours, so 1 day and 4 hours give 1*8+4 = 12.
            Assert.Equal(12.0, grid.gridRows[0].effort);

            WorkitemGridPattern empty = new WorkitemGridPattern();
            empty.gridRows.Add(new WorkitemGridRow());
            // A row with no days or hours sums to 0, and its chartlet is expected to end with
            // 0,100.
            empty.SumRows();
            Assert.Equal(0.0, empty.gridRows[0].effort);
            Assert.EndsWith("chd=t:0,100", empty.gridRows[0].chartlet);
        }

        [Fact]
        public void PostedSprintModelKeyBindsToTheSprintOfThatRowKey()
        {
            WorkitemGridRow row = new WorkitemGridRow();
            ModelBindingContext binding = new ModelBindingContext() {
                ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(() => row, typeof(WorkitemGridRow)),
                ValueProvider = new NameValueCollectionValueProvider(new NameValueCollection() { { "SprintModel", "sprint-1" } }, CultureInfo.InvariantCulture) };

            // The metadata's accessor hands the binder the existing row, so the bound sprint lands
            // on row itself.
            new DefaultModelBinder().BindModel(new ControllerContext(), binding);

            Assert.True(binding.ModelState["SprintModel"].Errors.Count == 0);
            Assert.Equal("sprint-1", row.SprintModel.RowKey);
        }
    }
}
