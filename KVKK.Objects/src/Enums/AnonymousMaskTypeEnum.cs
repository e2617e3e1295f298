/*
 * Mask kinds with implicit values Defined 0 and Constant 1.
 */
namespace KVKK.Objects.Enums
{
    public enum AnonymousMaskTypeEnum
    {
        Defined,
        Constant
    }
}
