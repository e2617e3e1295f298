using ObreVio.Objects.Domain.General;

namespace Dorlevel.HR.DTO.General
{
    /// <summary>The API's name for the web UI's select list item (037's SelectListItemDTO).</summary>
    public class SelectListItemDto : SelectListItemDTO
    {
        public SelectListItemDto()
        {
        }

        public SelectListItemDto(string value, string text) : base(value, text)
        {
        }
    }
}
