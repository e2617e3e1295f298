/*
 * Describes one foreign language entry: the language, where it was learned, and four skill levels.
 * Each of these is kept as a nullable code beside the related object.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Common;
using System;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class B2EForeignLanguageDTO : IHRDTO
    {
        /// <summary>
        /// The code and the object are separate properties, and nothing in this class fills one
        /// from the other, so both may need setting.
        /// </summary>
        public int? LanguageCode { get; set; }
        [LDisplay("ForeignLanguageName")]
        public LanguageDTO Language { get; set; }

        [LDisplay("LearnedPlace")]
        [LStringLength(50)]
        public string LearnedPlace { get; set; }

        public int? ReadingLevelCode { get; set; }
        [LDisplay("Reading")]
        public ForeignLanguageLevelDTO ReadingLevel { get; set; }

        public int? WritingLevelCode { get; set; }
        [LDisplay("Writing")]
        public ForeignLanguageLevelDTO WritingLevel { get; set; }

        public int? SpeakingLevelCode { get; set; }
        [LDisplay("Speaking")]
        public ForeignLanguageLevelDTO SpeakingLevel { get; set; }

        public int? GeneralLevelCode { get; set; }
        [LDisplay("ForeignLanguageLevel")]
        public ForeignLanguageLevelDTO GeneralLevel { get; set; }
    }
}
