/*
 * Specialises the code-name base for high school sections. It overrides Code and Name so that Name
 * gets a 100-character limit and a section-specific display key.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;
using System;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class HighSchoolSectionDTO : CodeNameDTO, IHRDTO
    {
        [LDisplay("Code")]
        public override int? Code { get; set; }

        [LStringLength(100)]
        [LDisplay("HighSchoolSection")]
        public override string Name { get; set; }
    }
}
