/*
 * Maps the priority names Urgent and Important to tPriorityConstraint values, both starting at
 * any, and adds a use flag that starts false. The class is serializable, so it can be stored
 * whole, and cSessionKey gives it a fixed key string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WorkstreamPlatform_WebRole.Controllers
{
    [Serializable()]
    public class WorkitemPriorityConstraint : Dictionary<String, WorkstreamPlatform_WebRole.Controllers.tPriorityConstraint>
    {
        #region SessionKey
        public const String cSessionKey = "WorkitemPriorityConstraint";
        #endregion

        #region Properties
        //optional for the linq statements
        public bool use = false;
        #endregion

        #region Constructor
        // See: http://msdn.microsoft.com/en-us/library/system.collections.generic.dictionary.aspx
        public WorkitemPriorityConstraint()
        {
            // structure for mapping a best fit
            this.Add("Urgent", WorkstreamPlatform_WebRole.Controllers.tPriorityConstraint.any);
            this.Add("Important", WorkstreamPlatform_WebRole.Controllers.tPriorityConstraint.any);
        }

        /// <summary>
        /// Dictionary implements ISerializable, so this constructor is what lets deserialization
        /// rebuild the entries.
        /// </summary>
        public WorkitemPriorityConstraint(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
        #endregion
    }
}
