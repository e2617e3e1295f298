using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.LFlow
{
    public class LFlowUserDTO : IHRDTO
    {

    }
}
