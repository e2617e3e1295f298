using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Razor;

namespace ObreVio.B2E.UI
{
    /// <summary>
    /// An action's page whose view no file holds is shown on Views/Shared/_PlainPage.cshtml (its model
    /// in a form); partials and editor/display templates are looked up as usual.
    /// </summary>
    public class PlainPageLocationExpander : IViewLocationExpander
    {
        public void PopulateValues(ViewLocationExpanderContext context)
        {
        }

        public IEnumerable<string> ExpandViewLocations(ViewLocationExpanderContext context, IEnumerable<string> viewLocations)
        {
            return context.IsMainPage ? viewLocations.Concat(new[] { "/Views/Shared/_PlainPage.cshtml" }) : viewLocations;
        }
    }
}
