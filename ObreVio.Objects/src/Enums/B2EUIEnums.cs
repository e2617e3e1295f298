namespace ObreVio.Objects.Enums
{
    /// <summary>Situation codes of an education plan request, as the plans grid reads them (0 and 3 sent, 1 approved, 2 and -1 rejected, 4 cancelled).</summary>
    public static class EducationPlanRequestSituationEnum
    {
        public const int Requested = 0;
    }

    /// <summary>The actions of a row in the dashboard's waiting approvals grid (keys of its action map).</summary>
    public enum WaitingGridActionEnum
    {
        Approve = 1,
        Deny = 2
    }

    /// <summary>The answer chosen in an approval mail: 0 approves, 1 rejects; a blackout period refuses it.</summary>
    public enum EmailResultTypeEnum
    {
        Success = 0,
        Reject = 1,
        FailBlackout = 2
    }
}
