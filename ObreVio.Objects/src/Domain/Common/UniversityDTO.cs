/*
 * Specialises the code-name base for universities. Name gets a 100-character limit and a
 * university-name display key.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;

namespace ObreVio.Objects.Domain.Common
{
    public class UniversityDTO : CodeNameDTO, IHRDTO
    {
        [LDisplay("Code")]
        public override int? Code { get; set; }

        [LStringLength(100)]
        [LDisplay("UniversityName")]
        public override string Name { get; set; }
    }
}
