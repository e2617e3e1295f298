/*
 * Pairs an integer level code with its name. It is used for the reading, writing and speaking
 * levels of a language entry.
 */
using System;


namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class ForeignLanguageLevelDTO : IHRDTO
    {
        public int Code { get; set; }

        public string Name { get; set; }
    }
}
