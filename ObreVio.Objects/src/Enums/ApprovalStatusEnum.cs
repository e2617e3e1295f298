namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The numbering starts at 1.
    /// </summary>
    public enum ApprovalStatusEnum
    {
        NotStarted = 1,

        InProgress = 2,

        Approved = 3,

        Rejected = 4,

        AutoApproved = 5,

        AutoRejected = 6,

        Expired = 7,

        Canceled = 8,
        // The names the HR API and its adapters use for the same states.
        Pending = InProgress,
        Unapproved = InProgress,
        Beklemede = InProgress,
        Onaylandi = Approved,
        Reddedildi = Rejected,
        Iptal = Canceled
    }
}
