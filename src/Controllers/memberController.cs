/*
 * Serves the member page by returning its default view with no model data.
 */
using System.Web;
using System.Web.Mvc;

namespace Term_Project.Controllers
{
    public class memberController : Controller
    {
        public ActionResult member()
        {
            return View();
        }
	}
}
