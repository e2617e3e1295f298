namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The numbering starts at 1.
    /// </summary>
    public enum DocumentApprovalStatusEnum
    {

        Waiting = 1,

        Approved = 2,

        Rejected = 3,

        // The name the web UI uses.

        Pending = Waiting

    }
}
