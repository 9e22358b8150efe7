/*
 * Wraps a Sprint for display. Reading Title or Description HTML-decodes the stored text, while
 * assigning stores the value unchanged in the base; for example, a stored "a &amp; b" reads back
 * as "a & b".
 */
using WorkstreamPlatform_WebRole.Models;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace WorkstreamPlatform_WebRole.Controllers
{
    // rendering oriented methods
    public class RenderSprint : WorkstreamPlatform_WebRole.Models.Sprint
    {
        #region Properties
        public override string Title
        {
            get
            {
                return HttpUtility.HtmlDecode(base.Title);
            }
            set
            {
                base.Title = value;
            }
        }

        public override string Description
        {
            get
            {
                return HttpUtility.HtmlDecode(base.Description);
            }
            set
            {
                base.Description = value;
            }
        }
        #endregion

        #region Constructor
        public RenderSprint()
        { }

        /// <summary>
        /// Copies every field from other through the Sprint copy constructor, including its RowKey
        /// and PartitionKey.
        /// </summary>
        public RenderSprint(WorkstreamPlatform_WebRole.Models.Sprint other)
            : base(other)
        { }
        #endregion
    }
}
