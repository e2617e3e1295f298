/*
 * Mask data kinds with implicit values Text 0, Numeric 1 and Date 2.
 */
namespace KVKK.Objects.Enums
{
    public enum AnonymousMaskDataTypeEnum
    {
        Text,
        Numeric,
        Date
    }
}
