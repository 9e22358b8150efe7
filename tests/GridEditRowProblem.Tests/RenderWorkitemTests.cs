/*
 * Checks the CSS classes and colors that RenderWorkitem derives from a workitem: the class for its
 * category and for its priority, and the colors and fade flag for its work load.
 */
using WorkstreamPlatform_WebRole.Controllers;
using WorkstreamPlatform_WebRole.Models;
using Xunit;

namespace GridEditRowProblem.Tests
{
    public class RenderWorkitemTests
    {
        /// <summary>
        /// Feature maps to highlight and BUG to error. Any other category, such as Task, gets an
        /// empty class.
        /// </summary>
        [Theory]
        [InlineData("Feature", "ui-state-highlight")]
        [InlineData("BUG", "ui-state-error")]
        [InlineData("Task", "")]
        public void CategoryClass(string category, string expected)
        {
            Assert.Equal(expected, new RenderWorkitem(new Workitem() { Category = category }).HTML_CategoryClass);
        }

        /// <summary>
        /// Urgent and important gives error and important alone gives highlight. Urgent without
        /// important gets no class.
        /// </summary>
        [Theory]
        [InlineData(true, true, "ui-state-error")]
        [InlineData(false, true, "ui-state-highlight")]
        [InlineData(true, false, "")]
        public void PriorityClass(bool urgent, bool important, string expected)
        {
            Assert.Equal(expected, new RenderWorkitem(new Workitem() { Urgent = urgent, Important = important }).HTML_PriorityClass);
        }

        [Fact]
        public void ColorsAndFadeFollowTheCopiedWorkLoad()
        {
            // A new workitem has no work load, so it shows grey and red with fading on.
            RenderWorkitem idle = new RenderWorkitem(new Workitem());
            Assert.Equal("#dddddd", idle.HTML_VotedColor);
            Assert.Equal("#faa2a2", idle.HTML_FreeColor);
            Assert.Equal("true", idle.HTML_ColorFade);

            // With voted hours, free remaining days and planned days set, the colors turn to
            // orange and green and fading is off.
            RenderWorkitem busy = new RenderWorkitem(new Workitem() { VotedHours = 2, FreeRemainingDays = 1, PlannedDays = 1 });
            Assert.Equal("#ffa259", busy.HTML_VotedColor);
            Assert.Equal("#a2faa2", busy.HTML_FreeColor);
            Assert.Equal("false", busy.HTML_ColorFade);
        }
    }
}
