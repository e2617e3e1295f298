namespace ObreVio.Objects.UI
{
    /// <summary>
    /// Application-wide settings bound from configuration.
    /// </summary>
    public class AppSettings
	{
		public bool ReadSettingsFromCache { get; set; }
		public bool ShowRememberMe { get; set; }
		public int DefaultCompanyId { get; set; }
		public string RestHRUrl { get; set; }	
	}
}
