/*
 * Value and text pair for one selectable list entry. Selected defaults to false, and neither
 * constructor sets it.
 */
namespace KVKK.Objects.Common
{
    public class SelectListItemDTO
    {
        public SelectListItemDTO()
        {

        }

        public SelectListItemDTO(string value, string text)
        {
            Value = value;
            Text = text;
        }

        public string Value { get; set; }

        public string Text { get; set; }

        public bool Selected { get; set; }
    }
}
