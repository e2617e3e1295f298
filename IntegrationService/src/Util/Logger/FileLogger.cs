/*
 * An ILogger that appends one line per message to VelmeVo.log in the directory holding the running
 * assembly. Each line has the form "timestamp - message", with the timestamp in
 * SH_DATETIME_FORMAT.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IntegrationService.Util.Logger
{
    public class FileLogger : ILogger
    {
        public void LogMessage(string message)
        {
            // The path is rebuilt on every call, and the file is opened and closed on each write.
            string filePath = Path.Combine(AssemblyDirectory, "VelmeVo.log");

            if (!File.Exists(filePath))
            {
                File.Create(filePath).Close();
            }

            string formattedMessage = string.Format("{0} - {1}", DateTime.Now.ToString(IntegrationConstants.SH_DATETIME_FORMAT), message);

            File.AppendAllLines(filePath, new List<string>() { formattedMessage });
        }

        private string AssemblyDirectory
        {
            get
            {
                // CodeBase is a file URI. Its Path is escaped, so UnescapeDataString turns "%20"
                // back into a space, and GetDirectoryName drops the assembly file name.
                System.UriBuilder uri = new System.UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
            }
        }
    }
}
