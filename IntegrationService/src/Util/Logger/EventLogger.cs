/*
 * An ILogger that writes to the Windows event log under the VelmeVoSource source in the VelmeVoLog
 * log. The constructor registers the source the first time it is needed.
 */
using PostSharp.Patterns.Diagnostics;
using System.Diagnostics;

namespace IntegrationService.Util.Logger
{
    public class EventLogger : EventLog, ILogger
    {
        public EventLogger()
        {
            // Checking for and creating an event source needs administrative rights, which the
            // LocalSystem account set in ProjectInstaller has.
            if (!EventLog.SourceExists(IntegrationConstants.VelmeVoSource))
            {
                EventLog.CreateEventSource(IntegrationConstants.VelmeVoSource, IntegrationConstants.VelmeVoLog);
            }
            this.Source = IntegrationConstants.VelmeVoSource;
            this.Log = IntegrationConstants.VelmeVoLog;
        }

        public void LogMessage(string message)
        {
            this.WriteEntry(message);
        }
    }
}
