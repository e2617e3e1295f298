using System.Reflection;
using System.Web.Mvc;
using System.Web.Routing;
using Dorlevel.HR.Web.Configuration;
using Dorlevel.HR.Web.Mvc;

namespace Dorlevel.HR.Web
{
    /// <summary>The web application's start: product switches, routes and the views compiled into the given assemblies.</summary>
    public static class HrWebApplication
    {
        public static void Start(params Assembly[] viewAssemblies)
        {
            HRWebConfiguration.LoadProductConf();
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new PrecompiledViewEngine(viewAssemblies));
        }
    }
}
