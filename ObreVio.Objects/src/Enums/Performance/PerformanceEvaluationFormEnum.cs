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
        SupervisorTargetConfirm = 12,
        // Form modes the UI names besides the evaluator pairs.
        Approval = 13,
        MbysEvaluationStart = 14,
        Evaluate = 15,
        RealizationEvaluationStandart = 16,
        IsCurrentUser = 17,
        Supervisor = 18,
        Self = 19,
        OtherEvaluator = 20,
        SupervisorLastConfirm = 21,
        SelfLastConfirm = 22,
        OtherEvaluatorLastConfirm = 23,
        MbysReview = 24,
        IsViewer = 25,
        InterimPeriodMaterInputBySupervisor = 26,
        InterimPeriodMaterInput = 27,
        GeneralManager = 28,
        IsManager = 29,
        ApproveEmployee = 30,
        BenchmarkView = 31,
        Bireysel = 32,
        EvaluatorTargetGroups = 33,
        EvaluatorTargetGroupsDisplay = 34,
        GeneralManagerEngaged = 35,
        InterimPeriodMaterEngaged = 36,
        InterimPeriodMaterEngagedBySupervisor = 37,
        Mutabakat = 38,
        RealizationEvaluationCalibration = 39,
        Result = 40,
        ReviewState = 41,
        UpdateEmployee = 42,
        UpdateSuperior = 43,
        View = 44,
        // Form modes the UI names besides the evaluator pairs.
        IsEvaluator = 45
    }
}
