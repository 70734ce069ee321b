/*
 * Serves the about-us page by returning its default view with no model.
 */
using System.Web;
using System.Web.Mvc;

namespace Term_Project.Controllers
{
    public class aboutController : Controller
    {
        public ActionResult about_us()
        {
            return View();
        }
	}
}
