/*
 * Serves the MVC pages shown when an action has no data to list or a login fails.
 * LoginErrorContent reads two messages from TempData, wraps them in an ErrorContentModel, and
 * renders the shared ErrorContent view. NoDataContent passes its title and description straight
 * into its model.
 */
using ObreVio.Services.Client;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;


namespace ObreVio.B2E.UI.Controllers.HRController
{
    public class ErrorController : LHrController
    {
        public ErrorController(IControllerLocalizerService localizer, ILogger<ErrorController> logger) : base(logger)
        {
            // The base class's client is set to a new RestServiceClient, although none of these
            // actions calls it.
            client = new RestServiceClient();
            _localizer = localizer;
        }

        public override string PageTitle
        {
            get
            {
                // The page title is the localized "Education" entry, whichever action is shown.
                return (string)_localizer.Get("Education");
            }
        }

        public override string IconClass
        {
            get
            {
                return "logo-book-flip-page";
            }
        }

        #region Actions

        /// <summary>
        /// Aksiyonu çalıştırdığımızda liste sonucu geri gelmeyebilir. Bu durumla ilgili mesajımızı
        /// göstermek için kullanılan fonksiyondur.
        /// </summary>
        public IActionResult NoDataContent(string title, string description)
        {
            NoDataContentModel model = new NoDataContentModel();
            model.Title = title;
            model.Description = description;
            return View(model);
        }

        public IActionResult LoginErrorContent()
        {
            string friendlyMessage = TempData.Get<string>("LoginExceptionFriendlyMessage");
            string exceptionMessage = TempData.Get<string>("LoginExceptionMessage");
            ErrorContentModel model = new ErrorContentModel()
            {
                ImagePath = "../images/vector/desktop-monitor-keyboard.svg",
                Header = (string)_localizer.Get("ErrorOccuredDuringLogin"),
                ErrorMessage = exceptionMessage
            };
            // The friendly message is set only when it differs from the raw one, so the same text
            // never shows twice; when both are missing they compare equal and it stays unset.
            if (friendlyMessage != exceptionMessage)
            {
                model.ErrorFriendlyMessage = friendlyMessage;
            }
            // This names the shared ErrorContent view instead of a view named after the action.
            return View("ErrorContent", model);
        }

        public IActionResult PerformanceNoDataContent()
        {
            return View();
        }
        #endregion
    }


}
