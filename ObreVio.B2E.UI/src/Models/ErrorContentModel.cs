/*
 * View data for an error page: an image, a header, a friendly message and the raw error text.
 */
namespace ObreVio.B2E.UI.Models
{
    public class ErrorContentModel
    {
        public string ImagePath { get; set; }
        public string Header { get; set; }
        public string ErrorFriendlyMessage { get; set; }
        public string ErrorMessage { get; set; }
    }
}
