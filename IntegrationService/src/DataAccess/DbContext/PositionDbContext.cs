/*
 * Entity Framework context for the position table, connected through the config connection string
 * named Logo.
 */
using IntegrationService.DataAccess.Entity;
using System.Data.Entity;

namespace IntegrationService.DataAccess.DbContext
{
    public class PositionDbContext : System.Data.Entity.DbContext
    {
        public PositionDbContext() : base("name = Logo") { }
        public DbSet<PositionEntity> PositionDbSet { get; set; }
    }
}
