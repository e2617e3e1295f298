using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums.Performance
{
    /// <summary>
    /// Values 4 and 7+ are unused; the shared values 1, 2 and 5 match TargetSetterTypeEnum.
    /// </summary>
    public enum EvaluatorTypeEnum
    {
        UpperSupervisor = 1,
        Supervisor = 2,
        College = 3,
        Himself = 5,
        // The UI names the self evaluator Self.
        Self = Himself,
        OrganizationalInfos = 6,
        // The UI names the self evaluator Self.
        Manager = Supervisor
    }
}
