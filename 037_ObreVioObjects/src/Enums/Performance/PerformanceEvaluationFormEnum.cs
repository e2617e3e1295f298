namespace ObreVio.Objects.Enums.Performance
{
    /// <summary>
    /// Odd values allow editing and even values do not, in pairs for each evaluator kind.
    /// </summary>
    public enum PerformanceEvaluationFormEnum
    {
        SelfAndEdit = 1,
        SelfAndNotEdit = 2,
        SupervisorAndEdit = 3,
        SupervisorAndNotEdit = 4,
        OtherEvaluatorAndEdit = 5,
        OtherEvaluatorAndNotEdit = 6
    }
}
