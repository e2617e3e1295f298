/*
 * Resolves MVC views and partial views to page classes compiled into the given assemblies, without
 * reading view files from disk. The constructor indexes every concrete WebViewPage type in the ASP
 * namespace by its class name. FindPartialView turns each candidate virtual path into that
 * class-name form and looks it up. The view it returns creates a fresh page instance on every
 * Render. FindView ignores the master name and runs the same lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using System.Web.WebPages;

namespace Dorlevel.HR.Web.Mvc
{
    /// <summary>
    /// Finds views compiled into assemblies (classes named after their virtual path, e.g.
    /// ~/Views/Shared/_MenuHR.cshtml is ASP._Views_Shared__MenuHR_cshtml) in ~/Views/{controller}/ and then
    /// ~/Views/Shared/.
    /// </summary>
    public class PrecompiledViewEngine : IViewEngine
    {
        /// <summary>
        /// Maps class name to page type, compared case-insensitively, so a view name written in
        /// another case still finds its class.
        /// </summary>
        readonly Dictionary<string, Type> _views;

        public PrecompiledViewEngine(params Assembly[] assemblies)
        {
            // ToDictionary throws ArgumentException if two page classes have names that differ
            // only by case, so construction fails instead of picking one.
            _views = assemblies.SelectMany(a => a.GetTypes())
                .Where(t => typeof(WebViewPage).IsAssignableFrom(t) && !t.IsAbstract && t.Namespace == "ASP")
                .ToDictionary(t => t.Name, StringComparer.OrdinalIgnoreCase);
        }

        public ViewEngineResult FindView(ControllerContext controllerContext, string viewName, string masterName, bool useCache) =>
            FindPartialView(controllerContext, viewName, useCache);

        public ViewEngineResult FindPartialView(ControllerContext controllerContext, string partialViewName, bool useCache)
        {
            var controller = controllerContext.RouteData.GetRequiredString("controller");
            // The controller's folder comes first, then Shared, and the first hit wins, so a
            // controller's own view hides a shared view of the same name.
            var paths = new[] { $"~/Views/{controller}/{partialViewName}.cshtml", $"~/Views/Shared/{partialViewName}.cshtml" };
            // The lookup key comes from the path: e.g. ~/Views/Shared/_MenuHR.cshtml loses its
            // tilde, and each '/' and '.' becomes '_', giving _Views_Shared__MenuHR_cshtml.
            foreach (var path in paths)
                if (_views.TryGetValue(path.TrimStart('~').Replace('/', '_').Replace('.', '_'), out var type))
                    return new ViewEngineResult(new PrecompiledView(type, path), this);
            // When neither path matches, the result carries both searched paths so MVC can list
            // where it looked.
            return new ViewEngineResult(paths);
        }

        public void ReleaseView(ControllerContext controllerContext, IView view)
        {
        }

        class PrecompiledView : IView
        {
            readonly Type _type;
            readonly string _path;

            public PrecompiledView(Type type, string path)
            {
                _type = type;
                _path = path;
            }

            public void Render(ViewContext viewContext, TextWriter writer)
            {
                // A new page object per render means nothing is shared between requests; the type
                // needs a public parameterless constructor, or CreateInstance throws.
                var page = (WebViewPage)Activator.CreateInstance(_type);
                page.VirtualPath = _path;
                page.ViewContext = viewContext;
                page.ViewData = viewContext.ViewData;
                // InitHelpers must run after ViewContext and ViewData are set, because the page's
                // helpers are built from them.
                page.InitHelpers();
                // The null start page means no _ViewStart page runs ahead of this one.
                page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, page, null), writer, null);
            }
        }
    }
}
