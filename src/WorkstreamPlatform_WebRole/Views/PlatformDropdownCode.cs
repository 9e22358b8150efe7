/*
 * Subclasses PlatformDropDown with an empty constructor and adds nothing else.
 */
namespace WorkstreamPlatform_WebRole.Views
{
   public class PlatformDropDownCode : PlatformDropDown
   {
      public PlatformDropDownCode()
      {
      }
   }

}
