namespace Setup.Common.Settings
{
    /// <summary>Settings of an earlier install, read back from its Web.config.</summary>
    public class TigerHRSetupSettings
    {
        public string ConnectionString { get; set; }
        public string SsoServiceUrl { get; set; }
        public string WorkArea { get; set; }
        public string BordroPlusPath { get; set; }
    }
}
