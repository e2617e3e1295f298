/*
 * Settings object that NWindowsService.InitializeForSingleInstance hands to
 * NTrace.Instance().Configure; its constructor gives the defaults used when nothing is loaded over
 * them.
 */
using Dorlevel.Framework.Diagnostics.Tracing;

namespace Dorlevel.Framework.Settings
{
    /// <summary>Where and how much NTrace writes. FileMaxSize is in KB.</summary>
    public class NTraceSettings
    {
        public NTraceSettings()
        {
            // By default only errors are traced, and files roll over at 1024 KB with up to 10
            // kept, but neither console nor file output is switched on.
            TraceLevel = NTraceLevel.Error;
            FileMaxCount = 10;
            FileMaxSize = 1024;
            AutoFlush = true;
        }

        public NTraceLevel TraceLevel { get; set; }
        public bool EnableConsoleLog { get; set; }
        public bool EnableFileLog { get; set; }
        public string FileLogPath { get; set; }
        public int FileMaxCount { get; set; }
        public int FileMaxSize { get; set; }
        public bool AutoFlush { get; set; }
    }
}
