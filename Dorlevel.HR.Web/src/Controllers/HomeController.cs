using System.Web.Mvc;

namespace Dorlevel.HR.Web.Controllers
{
    public class HomeController : Controller
    {
        /// <summary>The portal's frame: the layout with the left menu.</summary>
        public ActionResult Index() => View("_Layout");
    }
}
