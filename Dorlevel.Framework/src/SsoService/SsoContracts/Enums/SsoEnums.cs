namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    /// <summary>
    /// Result of an SSO call. Success is 0 (some callers compare with 0); the parts call it
    /// Success or Successful, so both names stand.
    /// </summary>
    public enum ResultCodes
    {
        Success = 0,
        Successful = Success,
        Error = 1,
        UserNotFound = 2,
        WrongPassword = 3,
        ConcurrentLogin = 4,
        UniqueLogin = 5,
        LoginNotFound = 6,
        InvalidToken = 7,
        NotLicensed = 8
    }

    public enum LoginType
    {
        Normal = 0,
        Domain = 1
    }
}
