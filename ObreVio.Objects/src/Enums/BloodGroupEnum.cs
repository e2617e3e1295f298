/*
 * Eight blood groups numbered 0 to 7: A, B, Zero and AB, each Rh negative and then Rh positive.
 */
using System.Resources;

namespace ObreVio.Objects.Enums
{
    public enum BloodGroupEnum
    {
        ARhNegative  = 0,

        ARhPositive  = 1,

        BRhNegative  = 2,

        BRhPositive  = 3,

        ZeroRhNegative  = 4,

        ZeroRhPositive  = 5,

        ABRhNegative  = 6,

        ABRhPositive  = 7
    }
}
