/*
 * Empty type that carries no data beyond implementing IHRDTO.
 */
using ObreVio.Objects.Domain;


namespace ObreVio.Objects.Domain.Scheduler
{
    public class SchedulerMenuRootDTO : IHRDTO
    {
    }
}
