using System;
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using ObreVio.B2E.UI.Catalogs;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;

namespace ObreVio.Objects.Configuration
{
    /// <summary>
    /// The page links that the search box offers beside employees: one a menu page of the UI,
    /// taken from the controllers' menu keys. Kept in the session after login.
    /// </summary>
    public class HRPageLinkConfigurator
    {
        public CatalogRepository _catalogRepository = new CatalogRepository();

        public void Initialize(ISession session)
        {
            var controllers = typeof(HRPageLinkConfigurator).Assembly.GetTypes()
                .Where(t => typeof(Controller).IsAssignableFrom(t) && !t.IsAbstract);
            foreach (var controller in controllers)
            {
                var menu = controller.GetCustomAttribute<LMenuItemNameAttribute>();
                if (menu == null || !controller.GetMethods().Any(m => m.Name == "List")) continue;
                _catalogRepository.PageLink.Register(new SearchResultDTO
                {
                    Title = menu.MenuItemName,
                    SearchType = SearchTypeEnum.HRAction,
                    RedirectController = controller.Name.Substring(0, controller.Name.Length - "Controller".Length),
                    RedirectAction = "List"
                });
            }
        }
    }
}
