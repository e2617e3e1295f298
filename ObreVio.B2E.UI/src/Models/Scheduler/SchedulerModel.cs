/*
 * The concrete scheduler event types. Each one that overrides TypeName returns its own class name,
 * which matches its KnownSubType entry on BaseSchedulerEventModel, so a JSON round trip restores
 * the right class. Some also add a display field of their own.
 */
using Kendo.Mvc.UI;
using ObreVio.Objects.Enums;
using ObreVio.B2E.UI;
using ObreVio.B2E.UI.Configuration;
using ObreVio.Objects.UI;
using Microsoft.Extensions.Options;
using ObreVio.Objects;
using ObreVio.Resources;

namespace ObreVio.B2E.UI.Models.Scheduler
{   
    public class CvInterviewParticipantSchedulerEventModel : BaseSchedulerEventModel
    {
        public override string TypeName { get => nameof(CvInterviewParticipantSchedulerEventModel); }

        public string DurationDisplay { get; set; }
    }

    public class EducationPlanEducatorSchedulerEventModel : BaseSchedulerEventModel
    {
        public override string TypeName { get => nameof(EducationPlanEducatorSchedulerEventModel); }
    }

    public class EducationPlanParticipantSchedulerEventModel : BaseSchedulerEventModel
    {
        public override string TypeName { get => nameof(EducationPlanParticipantSchedulerEventModel); }
    }

    public class EducationRealEducatorSchedulerEventModel : BaseSchedulerEventModel
    {
        public override string TypeName { get => nameof(EducationRealEducatorSchedulerEventModel); }
    }

    public class EducationRealParticipantSchedulerEventModel : BaseSchedulerEventModel
    {
        public override string TypeName { get => nameof(EducationRealParticipantSchedulerEventModel); }
    }

    /// <summary>
    /// Keeps the base TypeName and has no KnownSubType entry, so it carries no discriminator of its
    /// own.
    /// </summary>
    public class EducationSchedulerEventModel : BaseSchedulerEventModel
    {
    }

    public class LeavePlanSchedulerEventModel : BaseSchedulerEventModel
    {
        public override string TypeName { get => nameof(LeavePlanSchedulerEventModel); }

        public string StateDisplay { get; set; }
    }
}
