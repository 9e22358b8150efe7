namespace WorkstreamPlatform_WebRole.Controllers
{
    // This class hold all necessary information for the table of subworkitems
    public class WorkitemTablePattern
    {
        #region Information
        // key of the super workitem, the father of the table's rows
        public string fatherKey;
        #endregion
    }
}
