/*
 * The view model that the PlatformPostButton helper fills with a name and label before rendering.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WorkstreamPlatform_WebRole.Views
{
    public partial class PlatformPostButton : System.Web.Mvc.ViewUserControl
    {
        public string name;
        public string text;
    }

}
