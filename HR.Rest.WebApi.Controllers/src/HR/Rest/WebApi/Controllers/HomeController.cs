/*
 * Redirects requests for the root Index action to the Swagger page, so browsing to the API opens
 * its documentation.
 */
using HR.Rest.Core.Base;
using HR.Rest.Core.Security.OAuth;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Types;
using System;
using System.Web.Mvc;
using Dorlevel.HR.Lib.Constants;

namespace HR.Rest.WebApi.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return Redirect("~/swagger");
        }
    }
}
