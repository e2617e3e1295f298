using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Absentee
{
    public class B2ECalculatedAbsenteeDTO : IHRDTO
    {

    }
}
