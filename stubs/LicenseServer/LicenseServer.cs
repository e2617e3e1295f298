// Stand-in for the licence server that the installer's activation steps ask (it can't be had
// here). Like every licence server stand-in of this project it refuses every request: no key,
// user or version is accepted, so the installer's licence check stays in force.
namespace LicenseServer
{
    public class LicenseAnswer
    {
        public bool Accepted { get; set; }
        public string Message { get; set; }
    }

    public class LicenseServer
    {
        public const string RefusalMessage = "The licence server refused the activation: this installation is not licensed.";

        public LicenseAnswer ActivateMainLicense(string productKey, string userName, string password, string installedVersion, string upgradeVersion)
        {
            return Refuse();
        }

        public LicenseAnswer ReactivateMainLicense(string upgradeVersion)
        {
            return Refuse();
        }

        public LicenseAnswer ActivateModuleLicense(string licenseKey, string userName, string password, string upgradeVersion)
        {
            return Refuse();
        }

        private static LicenseAnswer Refuse()
        {
            return new LicenseAnswer { Accepted = false, Message = RefusalMessage };
        }
    }
}
