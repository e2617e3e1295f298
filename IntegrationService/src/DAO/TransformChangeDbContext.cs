/*
 * Entity Framework context over the connection string named Logo, exposing the TRANSFORMCHANGE
 * rows as TransformChangeDbSet.
 */
using IntegrationService.DAO.Entity; 
using System.Data.Entity; 

namespace IntegrationService.DAO  
{
    public class TransformChangeDbContext : DbContext  
    {
        public TransformChangeDbContext() : base("name=Logo")  
        { 
        }

        public DbSet<TransformChangeEntity> TransformChangeDbSet { get; set; } 
    }
}
