/*
 * Main period settings, including scale and grading choices with translated display texts.
 */
using System;
using ObreVio.Objects.Enums.Performance;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Performance
{
    public class PerformanceMainPeriodAllDTO : IHRDTO
    {
        public int MainPeriodId { get; set; }

        public string MainPeriodName { get; set; }

        public string MainPeriodDescription { get; set; }

        public DateTime MainPeriodBeginDate { get; set; }

        public DateTime MainPeriodEndDate { get; set; }

        public int? Scale { get; set; }

        public int? ShownScaleMaxValue { get; set; }

        public ScaleTypeEnum? ScaleType { get; set; }
        /// <summary>
        /// Computed on each read by passing the boxed enum to LLanguageResource.Translate. A null
        /// ScaleType becomes a null Enum reference.
        /// </summary>
        public string ScaleTypeDisplay => LLanguageResource.Translate((Enum)ScaleType);

        public GradingEvaluationEnum? GradingType { get; set; }
        /// <summary>
        /// Same as ScaleTypeDisplay: a null GradingType reaches Translate as null.
        /// </summary>
        public string GradingTypeDisplay => LLanguageResource.Translate((Enum)GradingType);

        public bool ScaleResultAfterGradeEval { get; set; }

        public int ScaleResultAfterGradeEvalValue { get; set; }

        /// <summary>
        /// scaleList is a single string, kept separate from ScaleListRangeStart and
        /// ScaleListRangeFinish, which are also strings.
        /// </summary>
        public string scaleList { get; set; }

        public string ScaleListRangeStart { get; set; }

        public string ScaleListRangeFinish { get; set; }
    }
}
