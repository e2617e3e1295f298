/*
 * Shared values: the SH date formats used by DateUtils and FileLogger, the service name that
 * CylaRix uses to find the service, and the event source and log names used by EventLogger.
 */
namespace IntegrationService.Util
{
    public class IntegrationConstants
    {
        public static readonly string SH_DATE_FORMAT = "dd.MM.yyy";
        public static readonly string SH_DATETIME_FORMAT = "dd.MM.yyy HH:mm:ss:fff";
        /// <summary>
        /// Must match the ServiceName set in ProjectInstaller and VelmeVo, or CylaRix will look up
        /// a service that does not exist.
        /// </summary>
        public static readonly string ServiceName = "VelmeVo";

        public static readonly string VelmeVoSource = "VelmeVoSource";
        public static readonly string VelmeVoLog = "VelmeVoLog";
    }
}
