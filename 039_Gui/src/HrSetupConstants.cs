namespace Gui
{
    public static class HrSetupConstants
    { 
        /// <summary>
        /// Fixed names shared across the installer; changing them moves where saved settings are
        /// looked for.
        /// </summary>
        public static string RootFolderName => "Logo";
        public static string KVKKDefaultFolderName => "KVKK";
        public static string KVKKDefaultSetingsFileName => "SetupSettings.config";
    }
}
