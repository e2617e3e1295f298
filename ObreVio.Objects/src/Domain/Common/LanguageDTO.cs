/*
 * Describes a foreign language by integer code, name and description. Only the code and the name
 * carry display keys.
 */
using System;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class LanguageDTO : IHRDTO
    {
        [LDisplay("Code")]
        public int Code { get; set; }

        [LDisplay("ForeignLanguageName")]
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
