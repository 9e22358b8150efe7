/*
 * Defines a yes/no/any priority filter and a name-to-flag map that starts with Workitem and Sprint
 * both set true.
 */
using System.Collections.Generic;

namespace WorkstreamPlatform_WebRole.Controllers
{
    public enum tPriorityConstraint {yes, no, any};

    public class BusinessObjectConstraint : Dictionary<string, bool>
    {
        public BusinessObjectConstraint()
        {
            Add("Workitem", true);
            Add("Sprint", true);
        }
    }
}
