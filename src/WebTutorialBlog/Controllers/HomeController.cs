/*
 * Serves the blog's pages from one MVC controller. It reads comments, languages, tutorials and
 * users straight from an entity context, while signup and sign-in go through the injected
 * repository. Most actions put the full language list in ViewBag.language and the comments in
 * ViewBag.comment1 or the model before returning a view. Session state ties the actions together:
 * sign-in writes "user", "img" and "admin", addComment and ViewAll read them, and Logout removes
 * them. The language pages store the chosen language in Session["lang"], and selectedTopic later
 * reads it, so one of them must run first in the same session.
 */
using System.Web.Mvc;
using WebTutorialBlog.Models;
using System.Collections.Generic;
using System.Linq;
using System;

namespace WebTutorialBlog.Controllers
{
    public class HomeController : Controller
    {
        IHomeDepository home;
        /// <summary>
        /// One context per controller instance, created with the controller and released in
        /// Dispose.
        /// </summary>
        webBlogDataEntities de = new webBlogDataEntities();
        /// <summary>
        /// The repository comes from outside, so whatever builds controllers must be able to supply
        /// an IHomeDepository.
        /// </summary>
        public HomeController(IHomeDepository h)
        {
            home = h;
        }
        //for home page and comment
        public ActionResult Index()
        {
            var comment1 = de.comments.ToList();
            var language = de.languages.ToList();
            ViewBag.language = language;
            return View(comment1);
        }
        //for about page
        public ActionResult about()
        {
            var language = de.languages.ToList();
            ViewBag.language = language;
            return View();
        }
        //for contact page
        public ActionResult contact()
        {
            var language = de.languages.ToList();
            ViewBag.language = language;
            return View();
        }
        //for tutorial page
        public ActionResult Tutorial()
        {
            return View();
        }
        //for login
        public ActionResult Login()
        {
            var language = de.languages.ToList();
            ViewBag.language = language;
            return View();
        }
        //add comment of user
        public ActionResult addComment(String comment)
        {
            // The timestamp is stored as text formatted with the server's current culture, not as
            // a DateTime value.
            DateTime timeNow = DateTime.Now;
            String date = timeNow.ToString();
            comment c = new comment();
            // Anonymous visitors are sent to Login before anything is saved, so their comment text
            // is not kept.
            if (Session["user"] == null)
                return RedirectToAction("Login");
            c.username = Session["user"].ToString();
            c.date = date;
            c.coment = comment;
            // The image remembered at sign-in is copied onto the comment; without one the image
            // stays null.
            if (Session["img"] != null)
            {
                c.image = Session["img"].ToString();

            }
            else
            {
                c.image = null;
            }
            de.comments.Add(c);
            de.SaveChanges();
            return RedirectToAction("index");
        }
        //for signup
        public ActionResult signup()
        {
            var language = de.languages.ToList();
            ViewBag.language = language;
            return View();
        }
        //use to after signup show login page
        public ActionResult AddIt(user obj)
        {
            // After the repository stores the new user, the Login view is rendered directly rather
            // than redirected, so the address stays on AddIt.
            home.signup(obj);
            var language = de.languages.ToList();
            ViewBag.language = language;
            return View("Login");
        }

        //for admin page
        public ActionResult Admin()
        {
            return View();
        }
        //for c++ page
        string lang { get { return (string)Session["lang"]; } set { Session["lang"] = value; } }
        public ActionResult c()
        {
            var comment1 = de.comments.ToList();
            var tutorials = de.tutorials.ToList();
            var topic = new List<tutorial>();
            lang = "c++";
            foreach (tutorial t in tutorials)
            {
                // The match is exact and case-sensitive, so a row named "C++" would not be listed
                // here.
                if (t.lang_name.Equals("c++"))
                {
                    topic.Add(t);
                }


            }
            ViewBag.comment1 = comment1;
            return View(topic);
        }
        //for net page
        public ActionResult net()
        {
            var comment1 = de.comments.ToList();
            var tutorials = de.tutorials.ToList();
            var topic = new List<tutorial>();
            lang = ".net";
            foreach (tutorial t in tutorials)
            {
                if (t.lang_name.Equals(".net"))
                {
                    topic.Add(t);
                }

            }
            ViewBag.comment1 = comment1;
            return View(topic);
        }
        //for selected topic and all topic selcted against subject name
        public ActionResult selectedTopic(int id)
        {

            var comment1 = de.comments.ToList();
            ViewBag.Id = id;
            // The id only goes to the view; the tutorial list comes from the language stored in
            // Session["lang"] by an earlier language page.
            var selected = de.tutorials.Where(x => x.lang_name == lang).ToList();
            var language = de.languages.ToList();
            ViewBag.language = language;
            ViewBag.comment1 = comment1;
            return View(selected);
        }
        //for searching topic which is selected against subject
        public ActionResult searchSelectedTopic(int id, String languageName)


        {
            var comment1 = de.comments.ToList();
            // Overwrites the stored language, so later selectedTopic calls list this language's
            // tutorials.
            lang = languageName;

            var selected = de.tutorials.Where(x => x.lang_name == lang).ToList();
            ViewBag.Id = id;
            var language = de.languages.ToList();
            ViewBag.language = language;
            ViewBag.comment1 = comment1;
            return View(selected);
        }
        //java tutorial topic
        public ActionResult java()
        {
            var tutorials = de.tutorials.ToList();
            var topic = new List<tutorial>();

            var comment1 = de.comments.ToList();
            lang = "java";
            foreach (tutorial t in tutorials)
            {
                if (t.lang_name.Equals("java"))
                {
                    topic.Add(t);
                }

            }
            ViewBag.comment1 = comment1;
            return View(topic);
        }
        //languages wise topic show
        public ActionResult Language(String name)
        {
            // An unencoded plus in a query string arrives as a space, so name=c++ reaches here as
            // "c  " and is turned back into "c++".
            name = name.Replace(" ", "+");
            lang = name;
            var comment1 = de.comments.ToList();
            var selected = de.tutorials.Where(x => x.lang_name == lang).ToList();
            ViewBag.comment1 = comment1;
            var language = de.languages.ToList();
            ViewBag.language = language;
            return View(selected);
        }
        //authrize whether it's signed in or not
        public ActionResult authorizedUser(user u)
        {
            var user = home.signin(u);
            // The admin flag is cleared first, so a failed or ordinary sign-in never keeps a
            // previous admin's access.
            Session.Remove("admin");
            var language = de.languages.ToList();
            ViewBag.language = language;
            if (user != null)
            {

                // The admin is recognised by comparing the returned user's name and password with
                // fixed values. Only that account gets Session["admin"] and is sent to the Admin
                // controller's Index.
                if (user.username.Equals("admin") && user.password.Equals("123"))
                {

                    Session["user"] = user.username;
                    Session["admin"] = true;
                    if (user.img != null)
                    {
                        Session["img"] = user.img;
                    }
                    else
                    {
                        Session["img"] = null;
                    }
                    return RedirectToAction("Index", "Admin");
                }
                else
                {
                    Session["user"] = user.username;
                    if (user.img != null)
                    {
                        Session["img"] = user.img;
                    }
                    else
                    {
                        Session["img"] = null;
                    }
                    return RedirectToAction("Index");
                }

            }
            else
            {
                // On failure the user key is cleared, but Session["img"] keeps whatever it held
                // before.
                Session["user"] = null;
                ViewBag.error = "Invalid username or password!";
                return View("Login");
            }
        }
        //for view all user in admin
        public ActionResult ViewAll()
        {
            // Only checks that the admin key exists, and sign-in sets that key solely for the
            // admin account.
            if (Session["admin"] == null)
                return RedirectToAction("Login");
            var users = de.users.ToList();
            return View(users);
        }
        //for logout
        public ActionResult Logout()
        {
            // Removes the three keys sign-in sets; Session["lang"] is left, so the last chosen
            // language survives logout.
            Session.Remove("img");
            Session.Remove("user");
            Session.Remove("admin");
            var language = de.languages.ToList();
            ViewBag.language = language;
            return RedirectToAction("Index");
        }
        //searching function
        public ActionResult Search(string search)
        {
            var comment1 = de.comments.ToList();
            var language = de.languages.ToList();
            ViewBag.language = language;
            ViewBag.comment1 = comment1;
            // Contains becomes a substring match on Topic_name; for example, a search for "loop"
            // finds a topic named "For loops".
            var topic = de.tutorials.Where(x => x.Topic_name.Contains(search)).ToList();
            return View(topic);
        }
        // check whether the username already exists
        public JsonResult CheckUsername()
        {
            string Username = Request["Username"];
            // SingleOrDefault returns null when no user has this name and throws if more than one
            // does.
            user u = de.users.Where(x => x.username.Equals(Username)).SingleOrDefault();
            // The client gets true when the name is already taken and false when it is free.
            if (u == null)
                return Json(false, JsonRequestBehavior.AllowGet);

            return Json(true, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Releases the context created with the controller; the injected repository is not
        /// disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                de.Dispose();
            base.Dispose(disposing);
        }
    }

}
