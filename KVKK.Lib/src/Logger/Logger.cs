using log4net;
using log4net.Config;
using System;

namespace KVKK.Lib.Logger
{
    /// <summary>
    /// The program's log. _log may be used before Init; Init reads the log4net section of the
    /// program's config file.
    /// </summary>
    public static class Logger
    {
        public static ILogger _log = new Log4NetLogger(LogManager.GetLogger("KVKK"));

        public static void Init()
        {
            XmlConfigurator.Configure();
        }

        private class Log4NetLogger : ILogger
        {
            private readonly ILog _log;

            public Log4NetLogger(ILog log)
            {
                _log = log;
            }

            public void Info(string message) => _log.Info(message);

            public void Error(string message) => _log.Error(message);

            public void Error(string message, Exception exception) => _log.Error(message, exception);

            public void Error(Exception exception) => _log.Error(exception.Message, exception);
        }
    }
}
