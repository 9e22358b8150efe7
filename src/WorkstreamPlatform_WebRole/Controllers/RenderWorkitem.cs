/*
 * Wraps a Workitem for display. Reading Title or Description HTML-decodes the stored text, and the
 * HTML_ properties turn category, priority, voted, free and planned values into CSS class names,
 * colour codes or a flag string for the views. Their setters discard assigned values, so these
 * properties only read.
 */
using System;

using WorkstreamPlatform_WebRole.Models;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Data.Services;
using System.Data.Services.Common;

namespace WorkstreamPlatform_WebRole.Controllers
{
    // rendering oriented methods
    public class RenderWorkitem : WorkstreamPlatform_WebRole.Models.Workitem
    {
        #region Properties
        /// <summary>
        /// The Required rule and its message sit on this override, so an empty title fails
        /// validation.
        /// </summary>
        [Required(ErrorMessage = "Title is required.")]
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

        #region HTML rendering helper
        public String HTML_CategoryClass
        {
            get
            {
                // Matching is case-insensitive through ToLower, so "Bug" and "BUG" both give
                // ui-state-error; any other category yields an empty class.
                switch( this.Category.ToLower() )
                {
                    case "feature": return "ui-state-highlight";
                    case "bug": return "ui-state-error";
                }

                return String.Empty;
            }
            set{}
        }

        public String HTML_PriorityClass
        {
            get
            {
                // Urgent and important gives the error class and important alone the highlight
                // class; urgent alone, or neither, gives an empty string.
                if (this.Urgent && this.Important)
                    return "ui-state-error";
                else if (!this.Urgent && this.Important)
                    return "ui-state-highlight";
                else
                    return String.Empty;
            }
            set{}
        }

        public String HTML_VotedColor
        {
            get
            {
                // The first colour appears only when both voted values are zero or below;
                // VotedDays 0 with VotedHours 3 picks the second.
                if (this.VotedDays <= 0 && this.VotedHours <= 0)
                    return "#dddddd";
                else
                    return "#ffa259";
            }
            set{}
        }

        public String HTML_FreeColor
        {
            get
            {
                // Any positive free remaining days or hours selects the first colour; 0 days with
                // 0 hours selects the second.
                if (this.FreeRemainingDays > 0 || this.FreeRemainingHours > 0) 
                    return "#a2faa2";
                else
                    return "#faa2a2";
            }
            set{}
        }

        public String HTML_ColorFade
        {
            get
            {
                // Returns the text "true" or "false", not a bool; PlannedDays 0.5 gives "true" and
                // 1 gives "false".
                if (this.PlannedDays < 1)
                    return "true";
                else
                    return "false";
            }
            set{}
        }
        #endregion // HTML rendering
        #endregion // Properties

        #region Constructor
        public RenderWorkitem()
        { }

        public RenderWorkitem(WorkstreamPlatform_WebRole.Models.Workitem other )
            : base(other)
        { }
        #endregion // Constructor
    }
}
