/*
 * Serves the contact-us page by returning its default view with no model.
 */
using System.Web;
using System.Web.Mvc;

namespace Term_Project.Controllers
{
    public class contactController : Controller
    {
        public ActionResult contact_us()
        {
            return View();
        }
	}
}
