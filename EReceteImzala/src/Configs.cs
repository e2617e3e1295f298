using System;
using System.Configuration;

namespace EReceteImzala
{
    /// <summary>
    /// The program's settings, read from the appSettings and connectionStrings of EReceteImzala.exe.config.
    /// </summary>
    public static class Configs
    {
        static Configs()
        {
            ConnectionStringSettings connection = ConfigurationManager.ConnectionStrings["ERecete"];
            ConnectionString = connection == null ? null : connection.ConnectionString;
            UseLatin1Conversion = string.Equals(ConfigurationManager.AppSettings["UseLatin1Conversion"], "true", StringComparison.OrdinalIgnoreCase);
            ServiceAddress = ConfigurationManager.AppSettings["ServiceAddress"];
        }

        public static string ConnectionString { get; set; }

        /// <summary>Converts Latin-1 look-alikes in patient names and result texts back to Turkish letters.</summary>
        public static bool UseLatin1Conversion { get; set; }

        /// <summary>Address of the prescription web service.</summary>
        public static string ServiceAddress { get; set; }
    }
}
