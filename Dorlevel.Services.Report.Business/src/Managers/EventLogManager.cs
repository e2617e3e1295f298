/*
 * Keeps one static System.Diagnostics.EventLog writer for the service. Initialize must run before
 * anything else. Write swallows every error, so entries written before Initialize are lost without
 * a sign, while GetLogs throws if _logger is still null.
 */
using System;
using System.Diagnostics;

namespace Dorlevel.Services.Report.Business.Managers
{
    public class EventLogManager
    {
        private static System.Diagnostics.EventLog _logger;
        
        internal static void Initialize(string sourceName)
        {
            _logger = new System.Diagnostics.EventLog { Source = sourceName, Log = "Dorlevel Service Events" };

            // The source is registered only on the run that creates it, and the size limit and
            // overflow policy are set only then. If CreateEventSource fails, for example for lack
            // of rights, the exception is not caught.
            if (!System.Diagnostics.EventLog.SourceExists(sourceName))
            {
                System.Diagnostics.EventLog.CreateEventSource(sourceName, "Dorlevel Service Events");
                try
                {
                    _logger.MaximumKilobytes = 1024;
                    // Once the log reaches 1024 KB, entries older than 2 days can be overwritten.
                    _logger.ModifyOverflowPolicy(OverflowAction.OverwriteOlder, 2);
                }
                catch (NotSupportedException)
                {
                    // Mono's event log has no size limit or overflow policy; the log stays as it is.
                }
            }
        }

        internal static void Write(Exception ex)
        {
            // Only the outer exception's message and stack trace are logged, and inner exceptions
            // are left out.
            string message = string.Format("Hata Mesajı : {0}\r\n\r\nStackTrace : {1}", ex.Message, ex.StackTrace);
            Write(EventLogEntryType.Error, message);
        }
        
        internal static void Write(string information)
        {
            Write(EventLogEntryType.Information, information);
        }
        
        internal static void Write(EventLogEntryType entryType, string message)
        {
            try
            {
                // Every entry uses event id 0. Any failure here is swallowed, so callers never see
                // a logging error.
                _logger.WriteEntry(message, entryType,0);
            }
            catch 
            {
            
            }
        }

        /// <summary>
        /// Returns the entry collection of the shared logger itself.
        /// </summary>
        internal static EventLogEntryCollection GetLogs()
        {
            return _logger.Entries;
        }
    }
}
