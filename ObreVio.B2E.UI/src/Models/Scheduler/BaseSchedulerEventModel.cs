/*
 * The base event shape for Kendo scheduler data, with JSON that knows its subclasses. The
 * JsonSubtypes converter reads the TypeName property to pick the concrete class when
 * deserialising. Each registered subtype is keyed by its class name, which is the value its
 * TypeName override returns, so a new subtype needs both an override and a KnownSubType entry
 * here.
 */
using Kendo.Mvc.UI;
using JsonSubTypes;
using Newtonsoft.Json;
using System;

namespace ObreVio.B2E.UI.Models.Scheduler
{
    [JsonConverter(typeof(JsonSubtypes), "TypeName")]
    [JsonSubtypes.KnownSubType(typeof(EducationPlanParticipantSchedulerEventModel), nameof(EducationPlanParticipantSchedulerEventModel))]
    [JsonSubtypes.KnownSubType(typeof(EducationRealParticipantSchedulerEventModel), nameof(EducationRealParticipantSchedulerEventModel))]
    [JsonSubtypes.KnownSubType(typeof(EducationPlanEducatorSchedulerEventModel), nameof(EducationPlanEducatorSchedulerEventModel))]
    [JsonSubtypes.KnownSubType(typeof(EducationRealEducatorSchedulerEventModel), nameof(EducationRealEducatorSchedulerEventModel))]
    [JsonSubtypes.KnownSubType(typeof(LeavePlanSchedulerEventModel), nameof(LeavePlanSchedulerEventModel))]
    [JsonSubtypes.KnownSubType(typeof(CvInterviewParticipantSchedulerEventModel), nameof(CvInterviewParticipantSchedulerEventModel))]
    public class BaseSchedulerEventModel : ISchedulerEvent
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Getter-only in the base class, so it stays null unless a subclass overrides it.
        /// </summary>
        public virtual string TypeName { get; }

        public string Title { get; set; }
        public string Description { get; set; }

        public bool IsAllDay { get; set; }

        public DateTime Start { get; set; }
        /// <summary>
        /// Short date and short time in the current culture, for display only.
        /// </summary>
        public string StartDisplay { get => $"{Start.ToShortDateString()} {Start.ToShortTimeString()}"; }

        public DateTime End { get; set; }
        public string EndDisplay { get => $"{End.ToShortDateString()} {End.ToShortTimeString()}"; }

        public string StartTimezone { get; set; }
        public string EndTimezone { get; set; }
        public string RecurrenceRule { get; set; }
        public string RecurrenceException { get; set; }
    }
}
