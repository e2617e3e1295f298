namespace HR.Rest.Core.Security
{
    /// <summary>
    /// Module licence questions of the REST API, answered from the SSO licence (TigerHrSsoLicense).
    /// </summary>
    public interface IApiSsoLicense
    {
        bool HasLicense(SsoModule moduleNumber);

        int GetModuleUserCount(SsoModule moduleNumber);

        int GetPackageId();
    }
}
