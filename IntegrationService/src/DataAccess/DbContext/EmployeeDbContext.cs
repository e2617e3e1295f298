/*
 * Entity Framework context for the employee table, connected through the config connection string
 * named Logo.
 */
using IntegrationService.DataAccess.Entity.HR;
using System.Data.Entity;
namespace IntegrationService.DataAccess.DbContext
{
    public class EmployeeDbContext : System.Data.Entity.DbContext
    {
        public EmployeeDbContext() : base("name = Logo") { }
        public DbSet<EmployeeEntity> EmployeeDbSet { get; set; }
    }
}
