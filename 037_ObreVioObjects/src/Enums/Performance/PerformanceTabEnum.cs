namespace ObreVio.Objects.Enums.Performance
{
    /// <summary>
    /// The values are meant to be used as zero-based tab indexes.
    /// </summary>
    public enum PerformanceTabEnum
    {
        WaitingEvaluationOperations = 0,
        DefineTargetOperations = 1
    }
}
