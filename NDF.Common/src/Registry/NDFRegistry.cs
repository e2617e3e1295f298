using System;
using System.Runtime.InteropServices;

namespace NDF.Common.Registry
{
    /// <summary>
    /// Install locations of the NDF client, kept under HKLM\SOFTWARE\Dorlevel\NDF\Client. Where there is
    /// no Windows registry, the environment variable of the same name (NDF_ProjectTemplatesLocation,
    /// NDF_PublishProfilesLocation) holds the value.
    /// </summary>
    public static class NDFRegistry
    {
        public static class Client
        {
            private const string KEY = @"SOFTWARE\Dorlevel\NDF\Client";

            public static string GetProjectTemplatesLocation()
            {
                return GetValue("ProjectTemplatesLocation");
            }

            public static string GetPublishProfilesLocation()
            {
                return GetValue("PublishProfilesLocation");
            }

            private static string GetValue(string name)
            {
                if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    return Environment.GetEnvironmentVariable("NDF_" + name);

                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(KEY))
                {
                    return key == null ? null : key.GetValue(name) as string;
                }
            }
        }
    }
}
