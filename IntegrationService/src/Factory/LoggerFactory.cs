/*
 * Turns a logger-type string into a new ILogger, with "db", "file" and "event" each selecting its
 * own logger class.
 */
using IntegrationService.Util.Logger;

namespace IntegrationService.Factory
{
    public class LoggerFactory
    {
        public ILogger Create(string loggerType)
        {
            switch (loggerType)
            {
                case "db":
                    return new DBLogger();
                case "file":
                    return new FileLogger();
                case "event":
                    return new EventLogger();
                // Any other value, null included, falls back to a new DBLogger.
                default:
                    return new DBLogger();
            }
        }
    }
}
