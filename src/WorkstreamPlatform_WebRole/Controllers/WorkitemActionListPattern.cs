using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace WorkstreamPlatform_WebRole.Controllers
{
    // This class hold all necessary information for display of all Workitems 
    public class WorkitemActionListPattern : List<Expression<Action<WorkitemController>>>
    {
    }
}
