/*
 * Reads and writes DepartmentEntity rows, opening a new DepartmentDbContext for each call and
 * disposing it before returning.
 */
using IntegrationService.DataAccess.DbContext;
using IntegrationService.DataAccess.Entity;
using System.Data.Entity;

namespace IntegrationService.DataAccess.DAO
{
    public class DepartmentDAO
    {
        public DepartmentEntity Get(object id)
        {
            DepartmentEntity entity;
            using (var _context = new DepartmentDbContext())
            {
                // The id is matched in its string form, so a null id throws here, and Find yields
                // null when no row has that key.
                entity = _context.DepartmentDbSet.Find(id.ToString());
            }
            return entity;
        }

        public void Update(DepartmentEntity entity)
        {
            using (var _context = new DepartmentDbContext())
            {
                // Attaches the entity and marks every mapped column as modified, so the whole row
                // is rewritten by its key.
                _context.Entry(entity).State = EntityState.Modified;
                _context.SaveChanges();
            }
        }
    }
}
