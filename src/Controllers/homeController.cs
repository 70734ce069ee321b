/*
 * Serves the site's index page by returning its default view with no model.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace Term_Project.Controllers
{
    public class homeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
	}
}
