/*
 * A controller whose only action renders the KSAssistant view.
 */
using System.Web;
using System.Web.Mvc;

namespace TorlaNia.Controllers
{
    public class SlidesController : Controller
    {
        // GET: KSAssistant
        public ActionResult KSAssistant()
        {
            return View();
        }
    }
}
