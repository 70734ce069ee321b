using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Term_Project.Controllers
{
    public class uploadController : Controller
    {
        private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

        // Only the listed extensions are saved, here and for the shop's item pictures, compared
        // without regard to case; a name with no extension is skipped silently.
        internal static bool IsImageExtension(string extension)
        {
            return !string.IsNullOrEmpty(extension) && ImageExtensions.Contains(extension, StringComparer.OrdinalIgnoreCase);
        }

        public ActionResult upload()
        {
            return View();
        }
        [HttpPost]

        public ActionResult save()
        {
            HttpPostedFileBase file=Request.Files["image"];

            // Path.GetFileName keeps only the name part, so the file lands directly under ~/Files
            // and an existing file of the same name is overwritten.
            string fileName = Path.GetFileName(file.FileName);
            string extension = Path.GetExtension(fileName);

            if (IsImageExtension(extension))
            {
                file.SaveAs(Server.MapPath("~/Files/"+fileName));
            }

            return View("../upload/upload");

        }
	}
}
