namespace Dorlevel.Framework.Settings
{
    /// <summary>Base of the settings classes that NJsonSettingSerializer and NAppConfigSettingSerializer write.</summary>
    public abstract class NSettingsBase
    {
    }

    /// <summary>Settings kept centrally (the SSO service's app settings) rather than in a local file.</summary>
    public abstract class NGlobalSettings : NSettingsBase
    {
    }

    /// <summary>Limits of the document service: FileMaxSize in MB, FileType a comma-separated list of extensions.</summary>
    public class NDocumentSettings
    {
        public int FileMaxSize { get; set; }
        public string FileType { get; set; }
    }
}
