/*
 * Adapts one workitem, and optionally its sprint, into a flat row for table views. Each row
 * property reads through to the wrapped RenderWorkitem or RenderSprint. When that object is
 * absent, it falls back to an empty string, zero, false or a fresh GUID. The row value setters
 * drop whatever is assigned. The effort field, set from outside, is the total against which
 * chartlet sizes the remaining hours in a pie chart URL. The two lists hold WorkitemController
 * action expressions.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.Services;
using System.Data.Services.Common;
using System.ComponentModel.DataAnnotations;
using WorkstreamPlatform_WebRole.Models;

namespace WorkstreamPlatform_WebRole.Controllers
{
    // This class hold all necessary information for display and modification
    // of a single Workitem and a read reference of an associated sprint
    // This pattern is for a table display of the data
    public class WorkitemTableRowPattern
    {
        #region Properties

        // Relations to the controller
        public List<Expression<Action<WorkitemController>>> workitemActions;
        /// <summary>
        /// Only the two-argument constructors create this list; the other constructors leave it
        /// null.
        /// </summary>
        public List<Expression<Action<WorkitemController>>> sprintActions;

        // The pattern also knows it's referenced rendering object
        public WorkstreamPlatform_WebRole.Controllers.RenderWorkitem workitem
        {
            get { return renderWorkitem; }
            set { renderWorkitem = value; }
        }
        public RenderSprint sprint
        {
            get { return renderSprint; }
            set { renderSprint = value; }
        }

        // workitem card
        private RenderWorkitem renderWorkitem;
        private RenderSprint renderSprint;

        // summed effort of the dependend work structure tree
        public double effort;

        // chartlet
        public String chartlet
        {
            get
            {
                // Builds a 50x50 pie chart request whose data is the share of effort still
                // remaining.
                String url = "http://chart.apis.google.com/chart?chs=50x50&cht=p";

                // Days count as eight hours each, so 1 day and 4 hours gives 12 hours.
                double hours = (this.RemainingDays * 8 + this.RemainingHours);
                double share = 0;
                // A zero effort gives a share of 0 instead of dividing by zero. Otherwise the
                // percentage is rounded up, so 12 hours of 40 gives 30, and 5 of 16 gives 32.
                if(effort != 0.0)
                  share = Math.Ceiling((hours * 100) / effort);
                else
                  share = 0;
                double rest = 100 - share;

                // Appends both slices as text data, giving "&chd=t:30,70" for a share of 30.
                url += "&chd=t:";
                url += share.ToString();
                url += ",";
                url += rest.ToString();

                return url;
            }
            set 
            {
            }
        }

        // Sprint values
        [DisplayName("Sprint")]
        public String SprintTitle
        {
            get 
            {
                // Without a sprint the column shows an empty string; with one it shows the
                // HTML-decoded title from RenderSprint.
                if (sprint != null)
                    return sprint.Title;
                else
                    return String.Empty;
            }
            set
            {
            }
        }

        // Workitem values
        public String RowKey
        {
            get
            {
                // Without a workitem, each read creates a new GUID string, so two reads of the
                // same row return different keys.
                if (workitem != null)
                    return workitem.RowKey;
                else
                    return String.Format("{0}", Guid.NewGuid()); 
            }
            set
            {  
            }
        }

        [Required]
        public String Title
        {
            get
            {
                if (workitem != null)
                    return workitem.Title;
                else
                    return String.Empty;
            }
            set
            {
            }
        }

        /// <summary>
        /// This and the following value properties share one pattern: they read from the workitem
        /// when present, fall back to a neutral default otherwise, and ignore input in the setter.
        /// </summary>
        public double RemainingDays
        {
            get
            {
                if (workitem != null)
                    return workitem.RemainingDays;
                else
                    return 0.0;
            }
            set
            {   
            }
        }

        public double RemainingHours
        {
            get
            {
                if (workitem != null)
                    return workitem.RemainingHours;
                else
                    return 0.0;
            }
            set
            {
            }
        }

        public double FreeRemainingDays
        {
            get
            {
                if (workitem != null)
                    return workitem.FreeRemainingDays;
                else
                    return 0.0;
            }
            set
            {
            }
        }

        public double FreeRemainingHours
        {
            get
            {
                if (workitem != null)
                    return workitem.FreeRemainingHours;
                else
                    return 0.0;
            }
            set
            {
            }
        }

        public bool Urgent
        {
            get
            {
                if (workitem != null)
                    return workitem.Urgent;
                else
                    return false;
            }
            set
            {
            }
        }

        public bool Important
        {
            get
            {
                if (workitem != null)
                    return workitem.Important;
                else
                    return false;
            }
            set
            {
            }
        }

        public String Status
        {
            get
            {
                if (workitem != null)
                    return workitem.Status;
                else
                    return String.Empty;
            }
            set
            {
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// A null sprint stays null rather than becoming an empty RenderSprint, so SprintTitle
        /// reads empty. The new RenderWorkitem is never null, so the assertion always passes on
        /// this path.
        /// </summary>
        public WorkitemTableRowPattern(Workitem workitem, Sprint sprint)
            : this(new RenderWorkitem(workitem), sprint != null ? new RenderSprint(sprint) : null)
        { }

        /// <summary>
        /// Stores both wrappers and starts both action lists empty; a null rWorkitem makes
        /// MyDebug.Assert throw ApplicationException.
        /// </summary>
        public WorkitemTableRowPattern(RenderWorkitem rWorkitem, RenderSprint rSprint)
        {
            // Never store empty workitems
            MyDebug.Assert(rWorkitem != null);

            this.workitem = rWorkitem;
            this.sprint = rSprint;

            // build up the lists that cross link to the controller actions
            workitemActions = new List<Expression<Action<WorkitemController>>>();
            sprintActions = new List<Expression<Action<WorkitemController>>>();
        }

        /// <summary>
        /// On this workitem-only path no sprint is kept, and sprintActions stays null.
        /// </summary>
        public WorkitemTableRowPattern(Workitem workitem)
            : this(new RenderWorkitem(workitem))
        { }

        /// <summary>
        /// Works like the two-argument form but creates only workitemActions.
        /// </summary>
        public WorkitemTableRowPattern(RenderWorkitem workitem)
        {
            // Never store empty workitems
            MyDebug.Assert(workitem != null);

            this.workitem = workitem;

            // build up the list that cross links to the controller actions
            workitemActions = new List<Expression<Action<WorkitemController>>>();
        }

        /// <summary>
        /// Leaves every reference null, so the row properties return their defaults and both action
        /// lists are null.
        /// </summary>
        public WorkitemTableRowPattern()
        { }
        #endregion // Constructor
    }
}
