/*
 * Holds one translated text: a language id, the string id of the record being translated, the text
 * itself and a language description.
 */
using System;

namespace ObreVio.Objects.Domain.Common
{
    

    [Serializable]
    public class MultiLanguageDTO : IHRDTO
    {
        public int Id { get; set; }
        public int LangId { get; set; }
        public string RecordId { get; set; }
        public string Description { get; set; }
        public string LanguageDescription { get; set; }
    }
}
