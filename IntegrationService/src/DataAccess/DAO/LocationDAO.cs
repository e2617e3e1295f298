/*
 * Reads and writes LocationEntity rows, opening a new LocationDbContext for each call and
 * disposing it before returning.
 */
using IntegrationService.DataAccess.DbContext;
using IntegrationService.DataAccess.Entity;
using System.Data.Entity;

namespace IntegrationService.DataAccess.DAO
{
    public class LocationDAO
    {
        public LocationEntity Get(object id)
        {
            LocationEntity entity;
            using (var _context = new LocationDbContext())
            {
                // The id is converted to a string, so a null id throws here, and Find yields null
                // when no row matches.
                entity = _context.LocationDbSet.Find(id.ToString());
            }
            return entity;
        }

        public void Update(LocationEntity entity)
        {
            using (var _context = new LocationDbContext())
            {
                // Attaches the entity and marks all columns as modified, so SaveChanges rewrites
                // the full row by key.
                _context.Entry(entity).State = EntityState.Modified;
                _context.SaveChanges();
            }
        }
    }
}
