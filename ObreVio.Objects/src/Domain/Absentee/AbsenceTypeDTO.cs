/*
 * Describes one absence type for serialization: its code and name, its rule settings held as
 * enums, and its reasons and translations.
 */
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Enums;
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class AbsenceTypeDTO : IHRDTO
    {
        public int AbsenceTypeId { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
        /// <summary>
        /// Each enum setting here has a matching Display string, and nothing in this class keeps
        /// the two in step, so whoever fills the object must set both.
        /// </summary>
        public YesNoEnum Mandatory { get; set; }
        public string MandatoryDisplay { get; set; }
        public YesNoEnum EarnedLeaveDelay { get; set; }
        public ExistOrNotExistEnum MaxUsageControl { get; set; }
        public MaxUsageControlRuleEnum MaxUsageControlRule { get; set; }
        public string MaxUsageControlDisplay { get; set; }
        public PaidUnPaidEnum PaidUnPaid { get; set; }
        public string PaidUnPaidDisplay { get; set; }
        /// <summary>
        /// The reasons that can be chosen for this type, each linked back through
        /// AbsenceTypeReasonDTO.AbsenceTypeId.
        /// </summary>
        public IList<AbsenceTypeReasonDTO> AbsenceTypeReason { get; set; }
        public YesNoEnum AbsenteeRecordForSaturday { get; set; }
        public string AbsenteeRecordForSaturdayDisplay { get; set; }
        public YesNoEnum ReasonCodeRequired { get; set; }
        public string ReasonCodeRequiredDisplay { get; set; }
        public DailyOrHourlyEnum DailyOrHourly { get; set; }
        public string DailyOrHourlyDisplay { get; set; }
        public IEnumerable<string> DailyHourlyMinuteCode { get; set; }
        public int Passive { get; set; }
        public IList<MultiLanguageDTO> Languages { get; set; }
        /// <summary>The type's name in each language, by two-letter language name.</summary>
        public IList<AbsenceTypeTranslationDTO> Translations { get; set; }
    }

    /// <summary>
    /// One language entry for an absence type name, keyed by LanguageId.
    /// </summary>
    public class AbsenceTypeTranslationDTO
    {
        public string LanguageId { get; set; }
        public string AbsenceTypeName { get; set; }
    }
}
