/*
 * Reads and updates companies; each call uses its own short-lived CompanyDbContext, so returned
 * entities are detached.
 */
using IntegrationService.DataAccess.Entity.HR;
using System.Data.Entity;

namespace IntegrationService.DAO
{
    public class CompanyDAO
    {
        public CompanyDAO()
        {
        }
        public CompanyEntity Get(object id)
        {
            CompanyEntity retVal = null;

            using (CompanyDbContext ctx = new CompanyDbContext())
            {
                // Find gets the id's string form, whatever type was passed.
                retVal = ctx.CompanyDbSet.Find(id.ToString());
            }
            return retVal;
        }
        public void Update(CompanyEntity entity)
        {
            using (CompanyDbContext ctx = new CompanyDbContext())
            {
                // Setting the state to Modified attaches the detached entity, so SaveChanges
                // writes all its mapped columns.
                ctx.Entry(entity).State = EntityState.Modified;
                ctx.SaveChanges();
            }
        }
    }
}
