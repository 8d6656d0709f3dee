/*
 * Application startup registers the global MVC filters, then the URL routes, once when the
 * application first starts.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace TorlaNia
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
