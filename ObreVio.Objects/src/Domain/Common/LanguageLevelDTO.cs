/*
 * Describes a language level with a string code, unlike the integer code of the foreign language
 * level type.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Common
{
    public class LanguageLevelDTO : IHRDTO
    {
        public string Code { get; set; }

        [LDisplay("ForeignLanguageLevel")]
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
