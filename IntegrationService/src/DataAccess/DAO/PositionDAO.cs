/*
 * Reads and writes PositionEntity rows, opening a new PositionDbContext for each call and
 * disposing it before returning.
 */
using IntegrationService.DataAccess.DbContext;
using IntegrationService.DataAccess.Entity;
using System.Data.Entity;

namespace IntegrationService.DataAccess.DAO
{
    public class PositionDAO
    {
        public PositionEntity Get(object id)
        {
            PositionEntity entity;
            using (var _context = new PositionDbContext())
            {
                // The id is converted to a string, so a null id throws here, and Find yields null
                // when no row matches.
                entity = _context.PositionDbSet.Find(id.ToString());
            }
            return entity;
        }

        public void Update(PositionEntity entity)
        {
            using (var _context = new PositionDbContext())
            {
                // Attaches the entity and marks all columns as modified, so SaveChanges rewrites
                // the full row by key.
                _context.Entry(entity).State = EntityState.Modified;
                _context.SaveChanges();
            }
        }
    }
}
