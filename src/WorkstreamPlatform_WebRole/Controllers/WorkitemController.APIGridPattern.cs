using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using WorkstreamPlatform_WebRole.Views;

namespace WorkstreamPlatform_WebRole.Controllers
{
    // This class hold all necessary information for the grid representation
    // of workitems, which loads its rows by ajax
    public class WorkitemGridPattern
    {
        #region Information
        public List<WorkitemGridRow> gridRows = new List<WorkitemGridRow>();

        // the action that selects the rows of the grid
        public Expression<Action<WorkitemController>> ajaxSelectAction;

        // visible columns and commands
        public bool viewSprints = false;
        public bool viewActionDelete = false;
        #endregion

        #region Interface
        // Every row gets the summed effort of the table in hours
        public void SumRows()
        {
            // A day counts as 8 hours, so 1 day and 4 hours give 12; an empty grid sums to 0.
            double effort = gridRows.Sum(row => row.RemainingDays * 8 + row.RemainingHours);

            // Every row gets the same grid total, not its own effort, so call this again after
            // rows change.
            foreach (WorkitemGridRow row in gridRows)
                row.effort = effort;
        }
        #endregion
    }
}
