/*
 * Holds one dropdown entry whose key and shown text both start as the single string given; each
 * can be changed independently afterward.
 */
using System;
using System.Web.Mvc;
using System.Web;

namespace WorkstreamPlatform_WebRole.Controllers
{
   public class DropdownValue
   {

      public DropdownValue(string pText)
      {
         Index = pText;
         Text = pText;
      }
      private string index;
      public string Index { get { return index; } set { index = value; } }
      private string text;
      public string Text { get { return text; } set { text = value; } }
   }

}
