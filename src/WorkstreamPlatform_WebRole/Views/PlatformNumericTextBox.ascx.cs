/*
 * Editor view models built on PlatformField: a numeric box with a spinner flag, plus checkbox and
 * radio models that the PlatformCheckBox and PlatformRadioButton helpers fill before rendering.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WorkstreamPlatform_WebRole.Views
{
    public partial class PlatformNumericTextBox : PlatformField
    {
        public double value;
        public bool spinnersActive;
    }

    public partial class PlatformCheckBox : PlatformField
    {
        public bool isChecked;
        public string labelText;
    }

    public partial class PlatformRadioButton : PlatformField
    {
        public bool isChecked;
        public string value;
        public string text;
    }
}
