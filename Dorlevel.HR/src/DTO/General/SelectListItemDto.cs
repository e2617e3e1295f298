using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.General
{
    public class SelectListItemDto : IHRDTO
    {

    }
}
