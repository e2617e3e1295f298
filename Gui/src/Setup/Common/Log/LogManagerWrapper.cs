using System;
using log4net;

namespace Setup.Common.Log
{
    /// <summary>Where a logger writes: the wizard's own log or the setup log file.</summary>
    public enum LogPlace
    {
        Gui,
        File
    }

    public static class LogManagerWrapper
    {
        /// <summary>Loggers are named "&lt;place&gt;.&lt;type&gt;", so the log4net configuration can route each place.</summary>
        public static ILog GetLogger(Type type, LogPlace place)
        {
            return LogManager.GetLogger(type.Assembly, place + "." + type.FullName);
        }
    }
}
