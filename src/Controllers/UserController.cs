/*
 * Serves the question-and-answer pages, reading and writing through six injected repositories. The
 * signed-in user is known only by the uemail session value that Login sets; actions that check it
 * redirect to Login when it is missing, then look the user up by email to get an Id. AddAnswer and
 * AddVote reload the question, raise a counter, call Update and redirect to its PostAnswer page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Term_Project.Models;

namespace Term_Project.Controllers
{
    public class UserController : Controller
    {

        IUserRepository uRep;
        ITagRepository tRep;
        IQuestionRepository qRep;
        ICommentRepository cmRep;
        ICodeRepository coRep;
        IAnswerRepository aRep;
        public UserController(IUserRepository uObj, ITagRepository tObj, IQuestionRepository qObj, ICommentRepository cmObj, ICodeRepository coObj, IAnswerRepository aObj)
        {
            uRep = uObj;
            tRep = tObj;
            qRep = qObj;
            cmRep = cmObj;
            coRep = coObj;
            aRep = aObj;
        }

        // GET: User
        public ActionResult Index()
        {
            return View("Index",qRep.GetAll());
        }
        public ActionResult AskQuestion()
        {
            return View();
        }
        public ActionResult AddQuestion(QuestionTag qt)
        {
            // Checked first so no question row is written for a visitor without a session.
            if (Session["uemail"] == null) return RedirectToAction("Login");
            Question q = new Question();
            q.DateTime = DateTime.Now;
            q.Answers = 0;
            q.Views = 0;
            q.Votes = 0;
            q.Title = qt.Title;
            q.Statement = qt.Statement;
            q.UserId = uRep.SearchByEmail((String)Session["uemail"]).Id;
            // Add saves before the tag is built, so q.Id already holds the key the database
            // assigned.
            qRep.Add(q);

            // At most one tag is created per question here, and none when TagName is null.
            if (qt.TagName != null)
            {
                Tag t = new Tag();
                t.Name = qt.TagName;
                t.QuestionId = q.Id;
                tRep.Add(t);
            }
            return RedirectToAction("Index", "User");
        }

        public ActionResult PostAnswer(int Id)
        {
            Question q = qRep.SearchById(Id);
            // Every load of this page counts as a view, including the redirects that follow
            // posting an answer, comment or vote.
            q.Views++;
            qRep.Update(q);
            List<Answer> a= aRep.SearchByQId(q.Id);
            ViewBag.Answers = a;
            List<Tag> t = tRep.SearchByQId(q.Id);
            ViewBag.Tags = t;
            return View(q);
        }

        public ActionResult Login(User u) {
            User user = uRep.Search(u);
            // No match re-shows the login view without setting any session value.
            if (user == null)
            {
                return View();
            }
            Session["uemail"] = user.Email;
            Session["uimage"] = user.Image;
            return RedirectToAction("UserProfile");
        }

        public ActionResult UserProfile() {
            if (Session["uemail"] == null) return RedirectToAction("Login");
            String uemail = (String)Session["uemail"];
            User u = uRep.SearchByEmail(uemail);
            return View(u);
        }

        public ActionResult EditProfile(User u) {
            if (Session["uemail"] == null) return RedirectToAction("Login");
            User user = uRep.SearchByEmail((String)Session["uemail"]);
            int Id = user.Id;
            u.Id = Id;
            Session.Remove("uimage");
            // The file name is the user's Id, so a new upload replaces the old picture; with
            // several non-empty files each is written to the same path and the last one remains.
            string imgPath= "~/Content/Files/UserPics/" + Id.ToString()+".jpg";
            for (int i = 0; i < Request.Files.Count; i++)
            {
                var file = Request.Files[i];
                if (file.ContentLength == 0) continue;
                file.SaveAs(Server.MapPath(imgPath));
                u.Image = imgPath;
            }
            uRep.Update(u);
            Session["uemail"] = user.Email;
            return View(u);
        }
        public ActionResult AddAnswer(Answer ans) {
            aRep.Add(ans);
            Question q = qRep.SearchById(ans.QuestionId);
            // The question comes from the same repository context that Update queries, so the
            // incremented count on this tracked object is what gets saved.
            q.Answers++;
            qRep.Update(q);
            return Redirect("/User/PostAnswer/" + q.Id);
        }
        public ActionResult AddComment(Comment c) {
            if (Session["uemail"] == null) return RedirectToAction("Login");
            c.UserId = uRep.SearchByEmail((String)Session["uemail"]).Id;
            cmRep.Add(c);
            return Redirect("/User/PostAnswer/" + c.QuestionId);
        }

        public ActionResult AddVote(int Id) {
            Question q = qRep.SearchById(Id);
            q.Votes++;
            qRep.Update(q);
            return Redirect("/User/PostAnswer/" + q.Id);
        }
    }
}
