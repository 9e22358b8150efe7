/*
 * Declares an empty class with no members, fields or behaviour.
 */
using WorkstreamPlatform_WebRole.Models;
using System.Web.Mvc;

namespace WorkstreamPlatform_WebRole.Controllers.CodeProvider
{
    public class WorkitemStatusCodeProvider
    {
    }
}
