/*
 * Hands each category a new Logger built on the same hosting environment, so all categories share
 * one log file.
 */
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Hosting;

namespace ObreVio.B2E.UI.Logs
{
    public class LoggerProvider : ILoggerProvider
    {
        public IHostingEnvironment _hostingEnvironment;

        public LoggerProvider(IHostingEnvironment hostingEnvironment)
        {
            _hostingEnvironment = hostingEnvironment;
        }

        public ILogger CreateLogger(string categoryName)
        {
            return new Logger(_hostingEnvironment);
        }

        /// <summary>
        /// Nothing to release, because Logger opens and closes the file for each entry.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
