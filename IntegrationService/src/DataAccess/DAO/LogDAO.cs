/*
 * Appends one LogEntity row per call through a new LogDbContext, which is saved and disposed at
 * once.
 */
using IntegrationService.DataAccess.DbContext;
using IntegrationService.DataAccess.Entity;

namespace IntegrationService.DataAccess.DAO
{
    public class LogDAO
    {

        public void Insert(LogEntity entity)
        {
            using (var _context = new LogDbContext())
            {
                // Add schedules an INSERT, so a row whose key already exists fails at SaveChanges.
                _context.LogDbSet.Add(entity);
                _context.SaveChanges();
            }
        }
    }
}
