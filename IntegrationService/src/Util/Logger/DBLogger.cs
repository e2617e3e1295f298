/*
 * An ILogger that stores each message as a new row through LogDAO, with a new GUID key and the
 * local time.
 */
using IntegrationService.DataAccess.DAO;
using IntegrationService.DataAccess.Entity;
using System;

namespace IntegrationService.Util.Logger
{
    public class DBLogger : ILogger
    {
        private LogDAO _logDao;

        public DBLogger()
        {
            _logDao = new LogDAO();
        }

        public void LogMessage(string message)
        {
            LogEntity logEntity = new LogEntity()
            {
                LogId = Guid.NewGuid(),
                Date = DateTime.Now,
                Message = message
            };

            // Insert exceptions reach the caller. TelneLix.Log discards them.
            _logDao.Insert(logEntity);
        }
    }
}
