/*
 * Serves the diary pages and handles saving notes and searching them by title, passing storage to
 * the injected IDiaryy. The user's email is kept in session state. NewNote copies it from TempData
 * into the session, and SaveNewNote later stamps it on the new note. NewNote therefore has to run
 * earlier in the same session, or the saved note gets whatever email the session holds.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity;
using Term_Project.Models;

namespace Term_Project.Controllers
{
    public class DiaryController : Controller
    {
        private IDiaryy diary;
        /// <summary>
        /// Session-backed, so the value lasts across requests until it is overwritten.
        /// </summary>
        private string uemail { get { return (string)Session["email"]; } set { Session["email"] = value; } }
        DiaryEntities7 db = new DiaryEntities7();
        public DiaryController(IDiaryy dia)
        {
            diary = dia;
        }

        //
        // GET: /Diary/

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult NewNote()
        {
            uemail=(string)TempData["email"];
            return View();
        }

        public ActionResult SaveNewNote()
        {
            string title=Request["Title"];
            string text=Request["Text"];
            Diaryy dia = new Diaryy();
            dia.Text=text;
            dia.Title = title;
            dia.Email = uemail;
            diary.SaveNewNote(dia);
            TempData["uemail"] = uemail;
            return RedirectToAction("../User/YourDiary");
        }

        public ActionResult SearchNote()
        {
            return View();
        }

        public JsonResult SearchFinal(String title)
        {
            string dia=diary.SearchFinal(title);
            // AllowGet lets the JSON string be returned to GET requests.
            return Json(dia,JsonRequestBehavior.AllowGet);
        }
    }
}
