/*
 * Exam category by string code and name, with an optional yes/no AsGeneral flag.
 */
using ObreVio.Objects.Enums.Performance;

namespace ObreVio.Objects.Domain.Education
{
    public class ExamCategoryDTO : IHRDTO
    {

        public string Code { get; set; }

        public string Name { get; set; }

        public YesNoEnum? AsGeneral { get; set; }
    }
}
