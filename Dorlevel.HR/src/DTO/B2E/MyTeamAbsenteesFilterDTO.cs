using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.B2E
{
    public class MyTeamAbsenteesFilterDTO : IHRDTO
    {

    }
}
