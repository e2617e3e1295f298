/*
 * Entity Framework context for the profession table, connected through the config connection
 * string named Logo, the same one the SQL script runner uses.
 */
using IntegrationService.DataAccess.Entity;
using IntegrationService.DataAccess.Entity.HR;
using System.Data.Entity;
namespace IntegrationService.DataAccess.DbContext
{
    public class ProfessionDbContext : System.Data.Entity.DbContext
    {
        public ProfessionDbContext() : base("name = Logo") { }
        public DbSet<ProfessionEntity> ProfessionDbSet { get; set; }
    }
}
