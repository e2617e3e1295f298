/*
 * Entity Framework context for the log table, connected through the config connection string named
 * Logo.
 */
using IntegrationService.DataAccess.Entity;
using System.Data.Entity;
namespace IntegrationService.DataAccess.DbContext
{
    public class LogDbContext : System.Data.Entity.DbContext
    {
        public LogDbContext() : base("name = Logo") { }
        public DbSet<LogEntity> LogDbSet { get; set; }
    }
}
