// Stand-in for the HtmlTags fork's MVC link helper: the route URL of a controller action given as an
// expression (c => c.Edit(5)). Written from its caller in UIBoilerplate.Semantic.
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Routing;

namespace UIBoilerplate.HtmlTags
{
    public static class LinkBuilder
    {
        /// <summary>The virtual path (no leading slash) of the called action, its arguments as route values.</summary>
        public static string BuildUrlFromExpression<TController>(RequestContext context, RouteCollection routes, Expression<Action<TController>> action)
            where TController : Controller
        {
            var call = action.Body as MethodCallExpression ?? throw new ArgumentException("The body must call an action method.", nameof(action));
            var controller = typeof(TController).Name;
            if (controller.EndsWith("Controller")) controller = controller.Substring(0, controller.Length - "Controller".Length);
            var values = new RouteValueDictionary { { "controller", controller }, { "action", call.Method.Name } };
            var parameters = call.Method.GetParameters();
            for (var i = 0; i < parameters.Length; i++)
                values[parameters[i].Name] = Expression.Lambda(call.Arguments[i]).Compile().DynamicInvoke();
            return routes.GetVirtualPath(context, values)?.VirtualPath;
        }
    }
}
