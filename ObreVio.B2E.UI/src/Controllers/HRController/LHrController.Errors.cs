using System;
using Microsoft.AspNetCore.Mvc;
using ObreVio.B2E.UI.Models;
using Microsoft.Extensions.Logging;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// Results of an action that failed with an exception: JSON for script callers, the shared error
    /// page for page requests.
    /// </summary>
    public abstract partial class LHrController
    {
        protected JsonResult exceptionActionResult(Exception ex)
        {
            _logger?.LogError(ex, ex.Message);
            return Json(new AjaxResponseModel { IsSuccessful = false, Message = ex.Message });
        }

        protected IActionResult exceptionResult(Exception ex, PageParametersModel.SupportedPages page)
        {
            _logger?.LogError(ex, page.ToString());
            return View("ErrorContent", new ErrorContentModel
            {
                ImagePath = "../images/vector/desktop-monitor-keyboard.svg",
                Header = _localizer?.Get("ErrorDuringOperation"),
                ErrorMessage = ex.Message
            });
        }
    }
}
