/*
 * The view model for the check list partial, holding a title and a dictionary from names to
 * checked states.
 */
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WorkstreamPlatform_WebRole.Views
{
    public partial class PlatformCheckList : System.Web.Mvc.ViewUserControl
    {
        public string title;
        public Dictionary<string, bool> dict;
    }
}
