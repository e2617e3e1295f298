namespace Dorlevel.HR.Lib
{
    public static class SettingsHelper
    {
        public static string DontUseJavaAsLogin { get; set; }
        public static string Instance { get; set; }
    }
}
