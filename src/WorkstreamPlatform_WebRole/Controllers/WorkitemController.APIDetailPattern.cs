namespace WorkstreamPlatform_WebRole.Controllers
{
    // This class hold all necessary information for the Detail representation 
    // It has been designed for JQuery UI
    public class WorkitemDetailFieldsPattern
    {
        #region Information
        /// <summary>
        /// The workitem whose fields the detail representation shows.
        /// </summary>
        public RenderWorkitem workitem;

        // the view mode tells the detail which parameter view should be displayed
        public enum ViewMode
        {
            standard, // every field is visible
            lean      // predope management information are not visible
        }
        /// <summary>
        /// Defaults to standard, so every field is visible.
        /// </summary>
        public ViewMode viewMode = ViewMode.standard;
        #endregion
    }
}
