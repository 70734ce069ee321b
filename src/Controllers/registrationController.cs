/*
 * Serves the registration page and answers JSON queries about whether a first name already exists
 * among the table1 rows.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Term_Project.Models;

namespace Term_Project.Controllers
{
    public class registrationController : Controller
    {
        public ActionResult registration()
        {
            return View();
        }
        public JsonResult CheckUserName(String FName)
        {
            Project_DatabaseEntities2 o = new Project_DatabaseEntities2();
          
           
            // The check returns true when any row's FName equals the given name. GET is allowed so
            // that the check can be called by query string.
            if (o.table1.FirstOrDefault(y => y.FName.Equals(FName)) != null)
            {
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            return Json(false, JsonRequestBehavior.AllowGet);           
        }
	}
}
