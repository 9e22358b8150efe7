/*
 * Serves the home and about views; Index puts a greeting into ViewData under Message before
 * rendering, and HandleError covers unhandled exceptions.
 */
using System;
using System.Web.Mvc;

namespace GridEditRowProblem.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewData["Message"] = "Willkommen bei ASP.NET MVC";

            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
