// Stand-in for Telerik UI for WinForms: the localisation providers. The program sets Turkish
// providers; the stand-in controls use the message box captions of Windows Forms.
namespace Telerik.WinControls.Localization
{
    public class LocalizationProvider<T> where T : class
    {
        public static T CurrentProvider { get; set; }
    }
}

namespace Telerik.WinControls
{
    public class RadMessageLocalizationProvider
    {
        public virtual string GetLocalizedString(string id) => id;
    }
}

namespace Telerik.WinControls.UI
{
    public class DataFilterLocalizationProvider
    {
        public virtual string GetLocalizedString(string id) => id;
    }
}

namespace Telerik.WinControls.UI.Localization
{
    public class RadGridLocalizationProvider
    {
        public virtual string GetLocalizedString(string id) => id;
    }
}
