/*
 * At startup, maps one default route (Home/Index, optional id) and a resolver that builds each
 * controller with a new repository whenever one is requested; other types resolve to null, so MVC
 * uses its default activation.
 */
using System.Web.Mvc;
using System.Web.Routing;
using WebTutorialBlog.Controllers;
using WebTutorialBlog.Models;

namespace WebTutorialBlog
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            DependencyResolver.SetResolver(t => t == typeof(HomeController) ? new HomeController(new HomeDepository()) : t == typeof(AdminController) ? new AdminController(new AdminDepository()) : (object)null, t => new object[0]);
        }
    }
}
