using Dorlevel.HR.Business.Absentee;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Api.Leave
{
    public class LeavePlanSchedulerDTO : IHRDTO
    {

    }
}
