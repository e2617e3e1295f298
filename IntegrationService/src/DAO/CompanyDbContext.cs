/*
 * Entity Framework context over the connection string named Logo, exposing companies through
 * CompanyDbSet.
 */
using IntegrationService.DataAccess.Entity.HR;
using System.Data.Entity;

namespace IntegrationService.DAO
{
    public class CompanyDbContext : DbContext
    {
        public CompanyDbContext() : base("name=Logo")
        {

        }

        public DbSet<CompanyEntity> CompanyDbSet { get; set; }
    }
}
