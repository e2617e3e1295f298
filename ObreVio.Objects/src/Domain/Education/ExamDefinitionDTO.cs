/*
 * Defines an exam with category, internal or external kind, duration, scores, cost and currency,
 * plus a DurationTranslate text.
 */
using ObreVio.Objects.Enums;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Education
{
    public class ExamDefinitionDTO : IHRDTO
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string CategoryCode { get; set; }

        public ExamCategoryDTO Category { get; set; }

        public InternalExternalEnum? InternalExternal { get; set; }

        public DurationTypeEnum? DurationType { get; set; }

        public double? Duration { get; set; }

        public string PurposeOfExam { get; set; }

        public int? ExamMaxScore { get; set; }

        public double? ExamPassScore { get; set; }

        public double? Cost { get; set; }

        public CurrencyTypeEnum? CurrencyEnum { get; set; }

        public byte? CurrencyTypeId { get; set; }

        public ExamCostUnitEnum? CostDuration { get; set; }

        /// <summary>
        /// Reading it sets a null Duration to 0 on the object, then appends a space and the
        /// translated DurationType. Duration 2 gives "2 " followed by that translation, with the
        /// number formatted in the current culture.
        /// </summary>
        public string DurationTranslate { get { if (!Duration.HasValue) { Duration = 0; } return Duration.ToString() + " " + LLanguageResource.Translate(DurationType); } }

        public YesNoEnum? AsGeneral { get; set; }
    }
}
