/*
 * Adds a DateTime value to the shared PlatformField editor fields.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;

namespace WorkstreamPlatform_WebRole.Views
{
    public partial class PlatformDatePicker : PlatformField
    {
        public DateTime value;
    }
}
