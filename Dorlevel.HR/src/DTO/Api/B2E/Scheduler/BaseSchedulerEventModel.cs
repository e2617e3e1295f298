using System;

namespace Dorlevel.HR.DTO.Api.B2E.Scheduler
{
    /// <summary>
    /// An event of the personal scheduler. TypeName tells the self-service UI which event model
    /// to read it into.
    /// </summary>
    public class BaseSchedulerEventModel
    {
        public Guid Id { get; set; }
        public virtual string TypeName { get { return GetType().Name; } }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool IsAllDay { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    /// <summary>A planned leave of the employee.</summary>
    public class LeavePlanSchedulerEventModel : BaseSchedulerEventModel
    {
        public string StateDisplay { get; set; }
    }
}
