/*
 * The result returned to AJAX callers: a success flag, a message, an informational message and
 * extra custom info.
 */
using ObreVio.Service.Client;
using System;

namespace ObreVio.B2E.UI.Models
{
    [Serializable]
    public class AjaxResponseModel
    {
        public bool IsSuccessful { get; set; }
        public string Message { get; set; }
        public string InfoMessage { get; set; }
        public CustomInfoModel CustomInfoModel { get; set; }
    }
}
