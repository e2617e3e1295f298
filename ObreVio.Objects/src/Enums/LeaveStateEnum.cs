namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The numbering starts at 1, so 0 is not a valid state.
    /// </summary>
    public enum LeaveStateEnum
    {
        Planned = 1,

        Requested = 2,

        Rejected = 3,

        Approved = 4,

        Used = 5,

        UsedApproved = 6,

        Canceled = 7,

        Earned = 8,

        CancelledApproved = 9,
        // States the web UI's bulk operations name: cancellation and usage waiting for approval.
        CancelledApprovalProcess = 10,
        UsageApprovalProcess = 11,
        // The spelling the web UI's filter uses.
        Cancelled = Canceled
    }
}
