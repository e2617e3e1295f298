/*
 * Holds one process-wide ILogger, created lazily from the LoggerType app setting through
 * LoggerFactory. Log forwards messages to it and ignores any failure, so logging never breaks the
 * caller.
 */
using IntegrationService.Factory;
using IntegrationService.Util.Logger;
using System;
using System.Configuration;

namespace IntegrationService.Util
{
    public static class TelneLix
    {
        private static ILogger _instance = null;
        private static readonly object mLock = new object();

        public static ILogger Instance
        {
            get
            {
                // Creation happens under the lock so that concurrent first calls end up with a
                // single logger.
                lock (mLock)
                {
                    if (_instance == null)
                    {
                        // The setting is trimmed and lowercased before LoggerFactory sees it, so "
                        // File " and "file" select the same logger. If the setting is missing,
                        // Trim throws, _instance stays null and creation is tried again on the
                        // next call.
                        string loggerType = ConfigurationManager.AppSettings["LoggerType"].Trim().ToLowerInvariant();
                        _instance = new LoggerFactory().Create(loggerType);
                    }
                    return _instance;
                }
            }
        }

        public static void Log(string message)
        {
            try
            {
                Instance.LogMessage(message);
            }
            catch (Exception)
            {
            }
        }

    }
}
