/*
 * Answers the home page request with the Index action's default view.
 */
using System.Web.Mvc;

namespace Web
{
    public class HomeController : Controller
    {
        public ActionResult Index() { return View(); }
    }
}
