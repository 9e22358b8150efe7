/*
 * Checks the workitem and sprint models: the sort order from List.Sort, which statuses count as
 * completed, and how SecureWorkitem stores encoded text that the rendering classes decode. Each
 * test builds plain objects and needs no controller or store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WorkstreamPlatform_WebRole.Controllers;
using WorkstreamPlatform_WebRole.Models;
using Xunit;

namespace GridEditRowProblem.Tests
{
    public class ModelTests
    {
        [Fact]
        public void WorkitemsOrderByEisenhowerMatrixThenStatusThenTitle()
        {
            // The list starts out of order, so the sort must move every item. Three items are
            // urgent and not important, which makes status and then title decide among them.
            List<Workitem> workitems = new List<Workitem>() {
                new Workitem() { Title = "neither", Status = "Open" },
                new Workitem() { Title = "important", Important = true, Status = "Open" },
                new Workitem() { Title = "b", Urgent = true, Status = "Open" },
                new Workitem() { Title = "a", Urgent = true, Status = "Open" },
                new Workitem() { Title = "approved", Urgent = true, Status = "Approved" },
                new Workitem() { Title = "both", Urgent = true, Important = true, Status = "Open" } };

            workitems.Sort();

            // Urgent and important comes first, then urgent alone, then important alone, then
            // neither. Among the urgent ones, Approved sorts before Open, and the two Open items
            // fall back to title order, a before b.
            Assert.Equal(new[] { "both", "approved", "a", "b", "important", "neither" }, workitems.Select(w => w.Title));
        }

        /// <summary>
        /// Finished, Withdrawn and Postponed count as completed and Started does not. No other
        /// status is tried here.
        /// </summary>
        [Theory]
        [InlineData("Finished", true)]
        [InlineData("Withdrawn", true)]
        [InlineData("Postponed", true)]
        [InlineData("Started", false)]
        public void WorkitemIsCompletedWhenFinishedWithdrawnOrPostponed(string status, bool completed)
        {
            Assert.Equal(completed, new Workitem() { Status = status }.isCompleted);
        }

        [Fact]
        public void SprintsOrderByDateEarliestFirst()
        {
            // The later sprint is added first, so a sort that left the list unchanged would fail.
            List<Sprint> sprints = new List<Sprint>() {
                new Sprint() { Title = "later", Date = new DateTime(2011, 2, 1) },
                new Sprint() { Title = "earlier", Date = new DateTime(2011, 1, 1) } };

            sprints.Sort();

            Assert.Equal(new[] { "earlier", "later" }, sprints.Select(s => s.Title));
        }

        [Fact]
        public void SecureWorkitemStoresEncodedTextAndTheRenderingClassesDecodeIt()
        {
            // Setting Title or Description stores the HTML-encoded form, so < becomes &lt; and &
            // becomes &amp;.
            SecureWorkitem secure = new SecureWorkitem() { Title = "<b>Bold</b>", Description = "a & b" };
            Assert.Equal("&lt;b&gt;Bold&lt;/b&gt;", secure.Title);
            Assert.Equal("a &amp; b", secure.Description);

            // RenderWorkitem decodes the stored text back to what was originally set.
            RenderWorkitem render = new RenderWorkitem(secure);
            Assert.Equal("<b>Bold</b>", render.Title);
            Assert.Equal("a & b", render.Description);

            // RenderSprint gets a plain Sprint that already holds encoded text, and it decodes it
            // the same way.
            RenderSprint sprint = new RenderSprint(new Sprint() { Title = "&lt;i&gt;", Description = "x &amp; y" });
            Assert.Equal("<i>", sprint.Title);
            Assert.Equal("x & y", sprint.Description);
        }
    }
}
