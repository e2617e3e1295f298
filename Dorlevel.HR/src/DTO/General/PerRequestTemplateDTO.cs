using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.General
{
    public class PerRequestTemplateDTO : IHRDTO
    {

    }
}
