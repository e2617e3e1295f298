namespace Dorlevel.HR.DTO.Api.B2E.Scheduler
{
    public class BaseSchedulerEventModel
    {

    }
}
