/*
 * Writes timestamped trace lines at or above a configured level to the console and to a rolling
 * log file. Configure replaces the whole settings object under the same lock that Write holds
 * while writing, so lines from concurrent writes don't interleave in the file. Each file write
 * resolves the path, creates its folder, rolls the file when it is full and then appends.
 */
using System;
using System.IO;
using Dorlevel.Framework.Settings;

namespace Dorlevel.Framework.Diagnostics.Tracing
{
    /// <summary>
    /// Process-wide tracer. Messages at or above the configured level go to the console and/or a
    /// log file. FileLogPath names the file, or a folder (an existing one, or a name without
    /// extension) that gets "trace.log".
    /// A full file (FileMaxSize KB) is rolled to name.1 … name.(FileMaxCount-1).
    /// </summary>
    public class NTrace
    {
        private readonly object _sync = new object();
        private NTraceSettings _settings = new NTraceSettings();

        public static NTrace Instance()
        {
            return Types.NSingleton<NTrace>.Instance();
        }

        public void Configure(NTraceSettings settings)
        {
            // A null settings object resets to the defaults.
            lock (_sync) _settings = settings ?? new NTraceSettings();
        }

        private string LogFile
        {
            get
            {
                var path = _settings.FileLogPath;
                if (string.IsNullOrEmpty(path)) path = AppDomain.CurrentDomain.BaseDirectory;
                // Backslashes become the platform separator, so a Windows-style path still
                // resolves.
                path = path.Replace('\\', Path.DirectorySeparatorChar);
                if (!Path.IsPathRooted(path)) path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                // E.g. logs gives <base>/logs/trace.log, logs/app.txt gives <base>/logs/app.txt,
                // and an empty path gives trace.log in the base directory.
                return Directory.Exists(path) || !Path.HasExtension(path) ? Path.Combine(path, "trace.log") : path;
            }
        }

        public void Info(string message) { Write(NTraceLevel.Info, message, null); }
        public void Error(string message) { Write(NTraceLevel.Error, message, null); }
        public void Error(string message, Exception ex) { Write(NTraceLevel.Error, message, ex); }

        /// <summary>writeConsole false keeps the message out of the console even when console logging is on.</summary>
        public void Error(string message, bool writeConsole) { Write(NTraceLevel.Error, message, null, writeConsole); }
        public void Error(string message, Exception ex, bool writeConsole) { Write(NTraceLevel.Error, message, ex, writeConsole); }

        private bool IsEnabled(NTraceLevel level)
        {
            // Off on either side disables tracing; otherwise a message passes when its level's
            // enum value is at most the configured one.
            return level != NTraceLevel.Off && _settings.TraceLevel != NTraceLevel.Off && level <= _settings.TraceLevel;
        }

        private void Write(NTraceLevel level, string message, Exception ex, bool writeConsole = true)
        {
            if (!IsEnabled(level)) return;
            // An exception's text follows the message on a new line.
            var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, level, message,
                ex == null ? string.Empty : Environment.NewLine + ex);
            lock (_sync)
            {
                // Console output happens even if the file write later fails.
                if (_settings.EnableConsoleLog && writeConsole) Console.WriteLine(line);
                if (!_settings.EnableFileLog) return;
                // IO and access errors are swallowed, so tracing never throws for them; the line
                // is then missing from the file.
                try
                {
                    var file = LogFile;
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    // Rolling comes before the append, so once the old file reached the limit, the
                    // new line starts a fresh file.
                    Roll(file);
                    File.AppendAllText(file, line + Environment.NewLine);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }

        private void Roll(string file)
        {
            var info = new FileInfo(file);
            // FileMaxSize is in KB, so 1024 rolls at 1 MB; 0 or less turns rolling off.
            if (!info.Exists || _settings.FileMaxSize <= 0 || info.Length < _settings.FileMaxSize * 1024L) return;
            var count = Math.Max(1, _settings.FileMaxCount);
            var oldest = file + "." + (count - 1);
            // With only one file allowed, the full file is deleted rather than kept.
            if (count == 1) { File.Delete(file); return; }
            if (File.Exists(oldest)) File.Delete(oldest);
            // E.g. FileMaxCount 3: name.2 is deleted, name.1 becomes name.2 and the file becomes
            // name.1, leaving at most three files.
            for (var i = count - 2; i >= 1; i--)
                if (File.Exists(file + "." + i)) File.Move(file + "." + i, file + "." + (i + 1));
            File.Move(file, file + ".1");
        }
    }
}
