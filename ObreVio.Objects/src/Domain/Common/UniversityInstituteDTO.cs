/*
 * Specialises the code-name base for university institutes. Name gets a 100-character limit and
 * the Institute display key.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;
using System;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class UniversityInstituteDTO : CodeNameDTO, IHRDTO
    {
        [LDisplay("Code")]
        public override int? Code { get; set; }

        [LStringLength(100)]
        [LDisplay("Institute")]
        public override string Name { get; set; }
    }
}
