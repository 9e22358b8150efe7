/*
 * Subclass of PlatformDropDown adding no members, so it behaves identically.
 */
using System.Web.Mvc;
using WorkstreamPlatform_WebRole;
using WorkstreamPlatform_WebRole.Models;

namespace WorkstreamPlatform_WebRole.Views
{
    public class PlatformDropDownRelation:PlatformDropDown
    {
    }
}
