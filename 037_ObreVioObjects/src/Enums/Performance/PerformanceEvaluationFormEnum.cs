namespace ObreVio.Objects.Enums.Performance
{
    /// <summary>
    /// Odd values allow editing and even values do not, in pairs for each evaluator kind.
    /// </summary>
    public enum PerformanceEvaluationFormEnum
    {
        // No specific evaluator mode: the default of the API's performance form actions.
        Other = 0,
        SelfAndEdit = 1,
        SelfAndNotEdit = 2,
        SupervisorAndEdit = 3,
        SupervisorAndNotEdit = 4,
        OtherEvaluatorAndEdit = 5,
        OtherEvaluatorAndNotEdit = 6,
        // Form modes the UI names besides the evaluator pairs.
        EmployeeDisplay = 7,
        EvaluatorCompleteAllEvaluations = 8,
        // Form modes the UI names besides the evaluator pairs.
        EMPLOYEE = 9,
        SUPERVISOR = 10,
        EmployeeGoalCreation = 11,
        SupervisorTargetConfirm = 12
    }
}
