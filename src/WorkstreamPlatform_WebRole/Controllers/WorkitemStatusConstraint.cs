using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WorkstreamPlatform_WebRole.Controllers
{
    // Stores all necessary working status for a workitem
    [Serializable()]
    public class WorkitemStatusConstraint : Dictionary<String, bool>
    {
        #region SessionKey
        public const String cSessionKey = "WorkitemStatusConstraint";
        #endregion

        #region Constructor
        // Generates a default dictionary with the valid translation criterias
        // See: http://msdn.microsoft.com/en-us/library/system.collections.generic.dictionary.aspx
        public WorkitemStatusConstraint()
            : base()
        {
            // structure for mapping a best fit
            this.Add("Open", true);
            // Every status starts as true. Add throws on a duplicate key.
            this.Add("In Approval", true);
            this.Add("Approved", true);
            this.Add("Rejected", true);
            this.Add("Planned", true);
            this.Add("Started", true);
            this.Add("Finished", true);
            this.Add("Postponed", true);
            this.Add("Withdrawn", true);
        }

        /// <summary>
        /// Required so the serializable dictionary can be restored after deserialization.
        /// </summary>
        public WorkitemStatusConstraint(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
        #endregion
    }
}
