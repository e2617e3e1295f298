using Microsoft.AspNetCore.Mvc.ModelBinding;
using System.Linq;

namespace ObreVio.B2E.UI.Helpers
{
    public static class MvcHelper
    {
        /// <summary>
        /// How to use? Add method to actionResult>if(!ModelState.IsValid) return Json(new { errorMessage = MvcHelper.GetModelStateErrorMessages(ViewData.ModelState) });
        /// Handle the error message with ajax call error param
        /// </summary>
        /// <param name="modelState"></param>
        /// <returns></returns>
        public static string GetModelStateErrorMessages(ModelStateDictionary modelState)
        {
            System.Text.StringBuilder errorMessage = new System.Text.StringBuilder();
            var errors = modelState.Values.SelectMany(m => m.Errors);
            foreach (var error in errors)
            {
                // One error per line, in ModelState value order.
                errorMessage.AppendLine(error.ErrorMessage);
            }
            return errorMessage.ToString();
        }

        public static string GetModelStateErrorMessagesHtml(ModelStateDictionary modelState)
        {
            var errorMessage = new System.Text.StringBuilder();
            var errors = modelState.Values.SelectMany(m => m.Errors);
            foreach (var error in errors)
            {
                // Messages are HTML-encoded and concatenated as HTML.
                errorMessage.Append(System.Net.WebUtility.HtmlEncode(error.ErrorMessage) + "<br/>");
            }

            return errorMessage.ToString();
        }
    }
}
