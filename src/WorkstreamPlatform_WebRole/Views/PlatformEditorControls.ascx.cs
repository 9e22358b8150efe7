/*
 * PlatformField holds the name, message markup and read-only flag shared by editor view models;
 * PlatformTextArea adds a string value.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WorkstreamPlatform_WebRole.Views
{
    public partial class PlatformField : System.Web.Mvc.ViewUserControl
    {
        public string name;
        public System.Web.Mvc.MvcHtmlString message;
        public bool readOnly;
    }

    public partial class PlatformTextArea : PlatformField
    {
        public string value;
    }
}
