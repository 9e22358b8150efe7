// Stand-in for Telerik.Web.Mvc (Telerik Extensions for ASP.NET MVC), which no package registry here serves.
// Only what WorkitemController uses: the GridModel of a grid's rows and the [GridAction] filter
// that answers it to the grid's ajax POST as JSON.
using System;
using System.Collections;
using System.Linq;
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    // The rows of a grid and their count
    public class GridModel
    {
        public IEnumerable Data { get; private set; }
        public int Total { get; private set; }

        public GridModel(IEnumerable data)
        {
            Data = data;
            Total = data.Cast<object>().Count();
        }
    }

    // Turns a view of a GridModel into its JSON answer, with the messages of an invalid ModelState beside the rows
    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            ViewResultBase view = filterContext.Result as ViewResultBase;
            GridModel model = view == null ? null : view.ViewData.Model as GridModel;
            if (model == null)
                return;

            var errors = from state in filterContext.Controller.ViewData.ModelState.Values
                         from error in state.Errors
                         select String.IsNullOrEmpty(error.ErrorMessage) ? error.Exception.Message : error.ErrorMessage;

            filterContext.Result = new JsonResult() { Data = new { data = model.Data, total = model.Total, errors = errors.ToArray() } };
        }
    }
}
