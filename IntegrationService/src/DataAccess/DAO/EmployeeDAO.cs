/*
 * Reads and writes EmployeeEntity rows, opening a new EmployeeDbContext for each call and
 * disposing it before returning.
 */
using IntegrationService.DataAccess.DbContext;
using IntegrationService.DataAccess.Entity.HR;
using System.Data.Entity;

namespace IntegrationService.DataAccess.DAO
{
    public class EmployeeDAO
    {
        public EmployeeEntity Get(object id)
        {
            EmployeeEntity entity;
            using (var _context = new EmployeeDbContext())
            {
                // The id is converted to a string, so a null id throws here, and Find yields null
                // when no row matches.
                entity = _context.EmployeeDbSet.Find(id.ToString());
            }
            return entity;
        }

        public void Update(EmployeeEntity entity)
        {
            using (var _context = new EmployeeDbContext())
            {
                // Attaches the entity and marks all columns as modified, so SaveChanges rewrites
                // the full row by key.
                _context.Entry(entity).State = EntityState.Modified;
                _context.SaveChanges();
            }
        }
    }
}
