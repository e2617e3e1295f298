/*
 * Entity Framework context over the connection string named Logo, exposing TRANSFORMCHANGEHISTORY
 * rows as TransformChangeHistoryDbSet; the company and change contexts use that same connection
 * string.
 */
using IntegrationService.DAO.Entity; 
using System.Data.Entity; 

namespace IntegrationService.DAO  
{
    public class TransformChangeHistoryDbContext : DbContext  
    {
        public TransformChangeHistoryDbContext() : base("name=Logo")  
        { 
        }

        public DbSet<TransformChangeHistoryEntity> TransformChangeHistoryDbSet { get; set; } 
    }
}
