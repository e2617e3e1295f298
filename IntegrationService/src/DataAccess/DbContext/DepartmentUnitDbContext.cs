/*
 * Entity Framework context for the department unit table, connected through the config connection
 * string named Logo.
 */
using IntegrationService.DataAccess.Entity;
using System.Data.Entity;
namespace IntegrationService.DataAccess.DbContext
{
    public class DepartmentUnitDbContext : System.Data.Entity.DbContext
    {
        public DepartmentUnitDbContext() : base("name = Logo") { }
        public DbSet<DepartmentUnitEntity> DepartmentUnitDbSet { get; set; }
    }
}
