/*
 * Records the current education level as a nullable enum. The graduated level is kept both as a
 * nullable code and as an object, and the two share one display argument.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyCommonDTO : IHRDTO
    {
        [LDisplay("CurrentEducationLevel")]
        public EducationLevelEnum? CurrentEducationLevel { get; set; }
        [LDisplay("GraduatedEducationLevel")]
        public int? GraduatedEducationLevelCode { get; set; }
        [LDisplay("GraduatedEducationLevel")]
        public EducationLevelDTO GraduatedEducationLevel { get; set; }
    }
}
