/*
 * Serves the admin area: each action first passes the session check in OnActionExecuting, then
 * hands its work to the injected repository. Every action that changes data redirects back to
 * Index, which reloads users, comments and tutorials.
 */
using System.Web.Mvc;
using WebTutorialBlog.Models;
using System;

namespace WebTutorialBlog.Controllers
{
    public class AdminController : Controller
    {
        IAdminDepository admin;
        public AdminController(IAdminDepository a)
        {
            admin = a;
        }
        protected override void OnActionExecuting(ActionExecutingContext c)
        {
            // Setting c.Result before the action runs cancels that action, so a session without
            // the admin flag is sent to Home/Login instead.
            if (Session["admin"] == null)
                c.Result = RedirectToAction("Login", "Home");
        }
        //for admin page with topics, users and comments
        public ActionResult Index()
        {
            ViewBag.users = admin.getUsers();
            ViewBag.comments = admin.getComments();
            return View(admin.getTutorials());
        }
        //add topic
        [ValidateInput(false)]
        public ActionResult addTopic(tutorial t)
        {
            admin.addTopicRepository(t);
            return RedirectToAction("Index");
        }
        //add language
        public ActionResult addLanguage(language l)
        {
            admin.addLanguageRepository(l);
            return RedirectToAction("Index");
        }
        //form to edit topic
        public ActionResult editTopic(int id)
        {
            // The same edit view serves both topics and users: it gets a tutorial here and a user
            // in editUser.
            return View("edit", admin.getTutorialRepository(id));
        }
        //save edited topic
        [HttpPost, ValidateInput(false)]
        public ActionResult editTopic(tutorial t)
        {
            admin.saveEditRepository(t);
            return RedirectToAction("Index");
        }
        //form to edit user
        public ActionResult editUser(int id)
        {
            return View("edit", admin.getUser(id));
        }
        //save edited user
        [HttpPost]
        public ActionResult editUser(user u)
        {
            admin.saveUserRepository(u);
            return RedirectToAction("Index");
        }
        //delete topic
        public ActionResult deleteTopic(int id)
        {
            // The tutorial is loaded first because the delete call takes the entity, not its id.
            admin.deleteTopicRepository(admin.getTutorialRepository(id));
            return RedirectToAction("Index");
        }
        //delete user
        public ActionResult deleteUser(int id)
        {
            admin.deleteUserRepository(admin.getUser(id));
            return RedirectToAction("Index");
        }
        //delete comment
        public ActionResult deleteComment(int id)
        {
            // The comment is looked up in the full list; if no Id matches, Find returns null and
            // that null is what the repository receives.
            admin.deleteCommentRepository(admin.getComments().Find(x => x.Id == id));
            return RedirectToAction("Index");
        }
        //add comment of admin
        public ActionResult addComment(comment c)
        {
            // Author name, avatar and date come from the session and the server clock, not the
            // posted form; the date is local time formatted by the current culture.
            c.username = (string)Session["user"];
            c.image = (string)Session["img"];
            c.date = DateTime.Now.ToString();
            admin.addCommentRepository(c);
            return RedirectToAction("Index");
        }
    }
}
