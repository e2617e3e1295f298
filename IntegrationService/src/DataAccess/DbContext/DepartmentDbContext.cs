/*
 * Entity Framework context for the department table, connected through the config connection
 * string named Logo.
 */
using IntegrationService.DataAccess.Entity;
using System.Data.Entity;
namespace IntegrationService.DataAccess.DbContext
{
    public class DepartmentDbContext : System.Data.Entity.DbContext
    {
        public DepartmentDbContext() : base("name = Logo") { }
        public DbSet<DepartmentEntity> DepartmentDbSet { get; set; }
    }
}
