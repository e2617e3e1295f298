using System.Configuration;

namespace Dorlevel.HR.Lib.Absence
{
    /// <summary>
    /// The state of the absence module's configuration, from appSettings: whether the absence menu is
    /// offered (default on), whether the first-run absence conversion and the absence recovery are pending
    /// (default off).
    /// </summary>
    public static class AbsenceConfigurationUtil
    {
        public static bool ShowAbsenceMenu() => Flag("ShowAbsenceMenu", true);

        public static bool ShowFirstTimeRunAbsence() => Flag("ShowFirstTimeRunAbsence", false);

        public static bool ShowAbsenceFix() => Flag("ShowAbsenceFix", false);

        static bool Flag(string key, bool otherwise) => bool.TryParse(ConfigurationManager.AppSettings[key], out var value) ? value : otherwise;
    }
}
