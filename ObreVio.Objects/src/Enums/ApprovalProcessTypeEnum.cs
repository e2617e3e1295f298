namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The values are persisted as numbers, so the existing values must not be renumbered.
    /// </summary>
    public enum ApprovalProcessTypeEnum
    {
        ABS_REQ = 1,

        ABS_USG = 2,

        PER_REQ = 3,

        PERF_APP = 4,

        EDU_REQ = 5,

        DEB_REQ = 6,

        ADV_REQ = 7,

        DOC_REQ = 8,

        EPRT_REQ = 9,

        TRI_PER1 = 10,

        TRI_PER2 = 11,
        // The names the HR API and its adapters use for the same processes.
        Absence = ABS_REQ,
        Permit = PER_REQ,
        NewWorkAdvance = ADV_REQ,
        // The names the web UI uses for the same processes.
        AbsenceRequest = ABS_REQ,
        EarnedLeaveUsage = ABS_USG,
        Vacancy = PER_REQ,
        PerformanceEffectiveness = PERF_APP,
        EducationRequest = EDU_REQ,
        Debit = DEB_REQ,
        DocumentRequest = DOC_REQ,
        EducationApplication = EPRT_REQ,
        InitiateTrialPeriod = TRI_PER1,
        ExtendTrialPeriod = TRI_PER2,
        // The names the web UI uses for the same processes.
        Absentee = ABS_REQ
    }
}
