/*
 * A file logger that appends every entry, at any level, to b2elogs.txt in a logs folder under the
 * content root. Each Log call makes sure the folder exists, falls back to the content root if it
 * cannot be created, and then opens, writes and closes the file. The write happens under a lock
 * shared by all instances, so loggers from every category take turns on one file.
 */
using Microsoft.Extensions.Logging;
using System;
using Microsoft.AspNetCore.Hosting;
using System.IO;

namespace ObreVio.B2E.UI.Logs
{
    public class Logger : ILogger
    {
        private IHostingEnvironment _hostingEnvironment;
        private static readonly object _fileLock = new object();

        public Logger(IHostingEnvironment hostingEnvironment)
        {
            _hostingEnvironment = hostingEnvironment;
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            // Scopes are not supported, and callers get no scope object back.
            return null;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return true;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            var filePath = _hostingEnvironment.ContentRootPath + "/logs";

            try
            {
                if (!Directory.Exists(filePath))
                {
                    DirectoryInfo di = Directory.CreateDirectory(filePath);
                }
            }
            catch (Exception)
            {
                // Used when the logs directory cannot be created, so entries go straight into the
                // content root.
                filePath = _hostingEnvironment.ContentRootPath ?? "";
            }

            // Opens in append mode per entry; a shared lock serialises concurrent writers.
            lock (_fileLock)
            {
                using (StreamWriter writer = new StreamWriter(filePath + "/b2elogs.txt", true))
                {
                    // Produces lines like 'yyyy-MM-dd HH:mm:ss [Warning] : message', with the
                    // exception text on the next line when there is one. The message is the
                    // state's string form.
                    writer.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{logLevel}] : {state}{(exception != null ? "\n" : string.Empty)}{exception}");
                    writer.Close();
                    writer.Dispose();
                }
            }
        }
    }
}
