namespace Dorlevel.HR.Entity.Common
{
    /// <summary>
    /// The portal a session signed in from. The API names it in full (Dorlevel.HR.Entity.Common) with
    /// its own members, MOBILE, LOGOGO and Manager, beside the web UI's values of 037's enum.
    /// </summary>
    public enum PortalTypeEnum
    {
        B2E = 1,
        Recruit = 2,
        Web = 3,
        MOBILE = 4,
        LOGOGO = 5,
        Manager = 6
    }
}
