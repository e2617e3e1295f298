/*
 * Exam lookups: exam definitions, exam conditions, and subconditions for a definition code with an
 * optional TargetGroupCondEnum condition.
 */
using ObreVio.Objects.Enums.Performance;

namespace Dorlevel.HR.Business.Interfaces.Api.Education
{
    public interface IExamBusiness
    {
        object GetExamDefinitionList();
        object GetExamConditionList();
        object GetExamSubconditionList(string examDefinitionCode, TargetGroupCondEnum? condition);
    }
}
