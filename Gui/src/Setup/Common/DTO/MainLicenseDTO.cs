namespace Setup.Common.DTO
{
    /// <summary>What the main licence activation sends: the product key, the licence user and the versions.</summary>
    public class MainLicenseDTO
    {
        public string MainProductKey { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string InstalledVersion { get; set; }
        public string UpgradeVersion { get; set; }
    }
}
