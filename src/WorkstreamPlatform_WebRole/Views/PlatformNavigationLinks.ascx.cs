/*
 * The view model for a navigation relation partial, holding image and action URIs, a value and a
 * label.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WorkstreamPlatform_WebRole.Views
{
    public partial class PlatformNavigationRelation : System.Web.Mvc.ViewUserControl
    {
        public string imageUri;
        public string actionUri;
        public string value;
        public string label;
    }
}
