/*
 * Specialises the code-name base for high school types. Name gets a 100-character limit and a
 * type-specific display key.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;
using System;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class HighSchoolTypeDTO : CodeNameDTO, IHRDTO
    {
        [LDisplay("Code")]
        public override int? Code { get; set; }

        [LStringLength(100)]
        [LDisplay("HighSchoolType")]
        public override string Name { get; set; }
    }
}
