/*
 * Entity Framework context for the location table, connected through the config connection string
 * named Logo.
 */
using IntegrationService.DataAccess.Entity;
using System.Data.Entity;
namespace IntegrationService.DataAccess.DbContext
{
    public class LocationDbContext : System.Data.Entity.DbContext
    {
        public LocationDbContext() : base("name = Logo") { }
        public DbSet<LocationEntity> LocationDbSet { get; set; }
    }
}
