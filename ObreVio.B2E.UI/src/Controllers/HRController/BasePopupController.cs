/*
 * Serves popup views to signed-in users, with each action passing a BasePopUpModel to the view
 * named after it by MVC convention.
 */
using ObreVio.Lib;
using ObreVio.Services.Client;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using ObreVio.Resources;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Every action here needs an authenticated user.
    /// </summary>
    [Authorize]
    public class BasePopupController : LHrController
    {
        public BasePopupController(IControllerLocalizerService localizer, ILogger<BasePopupController> logger)
            : base(logger)
        {            
            client = new RestServiceClient();
            _localizer = localizer;
        }

        public IActionResult ConfirmDelete(BasePopUpModel model)
        {                        
            return View(model);
        }

        /// <summary>
        /// Behaves like ConfirmDelete, and only the action name, and so the view chosen, differs.
        /// </summary>
        public IActionResult AjaxConfirmDelete(BasePopUpModel model)
        {
            return View(model);
        }

        public IActionResult Warning(string message)
        {
            // Wraps the bare message so Warning uses the same model type as the delete popups.
            var model = new BasePopUpModel() { Message = message };
            return View(model);
        }
    }
}
