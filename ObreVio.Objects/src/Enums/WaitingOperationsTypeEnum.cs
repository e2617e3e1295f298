/*
 * Kinds of waiting operation. Value 6 is unused and ABS_CANCEL sits apart at 100, so the values
 * are not contiguous.
 */
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    public enum WaitingOperationsTypeEnum
    {
        ABS_REQ = 1,
        ABS_USG = 2,
        PER_REQ = 3,
        PERF_APP = 4,
        EDU_REQ = 5,
        ADV_REQ = 7,
        DOC_REQ = 8,
        EPRT_REQ = 9,
        TRI_PER1 = 10,
        TRI_PER2 = 11,
        ABS_CANCEL = 100,
    }
}
