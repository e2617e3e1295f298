/*
 * Content for an empty-data placeholder. The constructor sets a default icon class and empty
 * texts, so views never receive null.
 */
namespace ObreVio.B2E.UI.Models
{
    public class NoDataContentModel
    {
        public string IconClassName { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public NoDataContentModel()
        {
            IconClassName = "logo-alert-circle";
            Title = string.Empty;
            Description = string.Empty;
        }
    }
}
