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

        TRI_PER2 = 11
    }
}
