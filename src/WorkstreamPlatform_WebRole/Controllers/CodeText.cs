using System;

namespace WorkstreamPlatform_WebRole.Controllers
{
    // This class can holds a key value pair
    public class CodeText
    {
        #region Properties
        /// <summary>
        /// These lowercase names matter: the SelectList fallback binds to "key" and "text" by name.
        /// </summary>
        public String key { get; set; }
        public String text { get; set; }
        #endregion // Properties
    }

}
