using System.Collections.Generic;

namespace Setup.Common.DTO
{
    /// <summary>Module licence keys to activate with the module licence user.</summary>
    public class ModuleActivationDTO
    {
        public List<string> LicenseKeys { get; set; }
        public string UpgradeVersion { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
