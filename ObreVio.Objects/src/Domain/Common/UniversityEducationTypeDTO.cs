/*
 * Specialises the code-name base for university education types. Name gets a 100-character limit
 * and the Institute display key.
 */
using System;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class UniversityEducationTypeDTO : CodeNameDTO, IHRDTO
    {
        [LDisplay("Code")]
        public override int? Code { get; set; }

        [LStringLength(100)]
        [LDisplay("Institute")]
        public override string Name { get; set; }
    }
}
