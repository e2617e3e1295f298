namespace ObreVio.Objects.Enums.Performance
{
    /// <summary>
    /// The values are meant to be used as zero-based tab indexes.
    /// </summary>
    public enum PerformanceTabEnum
    {
        WaitingEvaluationOperations = 0,
        DefineTargetOperations = 1,
        // The name the web UI uses for the employee's waiting evaluations tab.
        Employee_WaitingEvaluationOperations = WaitingEvaluationOperations,
        // The name the web UI uses.
        DefineTargetOperation = DefineTargetOperations
    }
}
