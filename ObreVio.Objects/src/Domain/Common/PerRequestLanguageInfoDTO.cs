/*
 * Records one language entry on a request form, keyed by PerRequestFormId: the language and three
 * skill levels. Each skill level is held both as a nested object and as an integer.
 */
using System;


namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class PerRequestLanguageInfoDTO : IHRDTO
    {

        public int Id { get; set; }

        public LanguageDTO Language { get; set; }
        public int LanguageId { get; set; }

        public ForeignLanguageLevelDTO ReadingLevel { get; set; }
        public ForeignLanguageLevelDTO WritingLevel { get; set; }
        public ForeignLanguageLevelDTO SpeakingLevel { get; set; }

        /// <summary>
        /// These integers are not derived from the nested level objects, so both sides have to be
        /// set separately.
        /// </summary>
        public int ReadingKnowledgeLevel { get; set; }
        public int WritingKnowledgeLevel { get; set; }
        public int SpeakingKnowledgeLevel { get; set; }
        public int PerRequestFormId { get; set; }
    }
}
