namespace WorkstreamPlatform_WebRole.Controllers
{
    // This class hold all necessary information for the Detail view of a workitem
    public class WorkitemDetailView
    {
        #region Information
        /// <summary>
        /// Each part starts non-null, so the detail view can read or fill any of them without
        /// checks.
        /// </summary>
        public WorkitemDetailFieldsPattern detailFields = new WorkitemDetailFieldsPattern();
        public WorkitemTablePattern subworkitemTable = new WorkitemTablePattern();
        public WorkitemGridPattern subworkitemGrid = new WorkitemGridPattern();
        #endregion
    }
}
