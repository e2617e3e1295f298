/*
 * Portal kinds numbered 1 to 4: B2E, Recruit, Web and Mobile.
 */
namespace ObreVio.Objects.Enums
{
    public enum PortalTypeEnum
    {
        B2E = 1,

        Recruit = 2,

        Web = 3,

        Mobile = 4,
    }
}
