/*
 * Reads and writes TRANSFORMCHANGEHISTORY rows. Each method opens and disposes its own
 * TransformChangeHistoryDbContext, so returned entities are detached. Insert stamps the Id and
 * OperationDate itself, while Update writes the entity exactly as passed.
 */
using IntegrationService.DAO.Entity;
using System;
using System.Data.Entity;

namespace IntegrationService.DAO
{
    public class TransformChangeHistoryDAO 
    {

        public TransformChangeHistoryDAO()
        {
        }

        public TransformChangeHistoryEntity Get(Guid id)
        {
            TransformChangeHistoryEntity retVal = null;

            using (TransformChangeHistoryDbContext ctx = new TransformChangeHistoryDbContext())
            {
                retVal = ctx.TransformChangeHistoryDbSet.Find(id);
            }
            return retVal;
        }
        public void Insert(TransformChangeHistoryEntity entity)
        {
           
            using (TransformChangeHistoryDbContext ctx = new TransformChangeHistoryDbContext())
            {
                // Both values are set on the caller's object before saving, so the caller sees the
                // new Id and time after Insert returns; any Id or OperationDate set beforehand is
                // discarded.
                entity.OperationDate = System.DateTime.Now;
                entity.Id = Guid.NewGuid();
                ctx.TransformChangeHistoryDbSet.Add(entity);
                ctx.SaveChanges();
            }
        }
        public void Update(TransformChangeHistoryEntity entity)
        {
            using (TransformChangeHistoryDbContext ctx = new TransformChangeHistoryDbContext())
            {
                ctx.Entry(entity).State = EntityState.Modified;
                ctx.SaveChanges();
            }
        }
        public void Delete(Guid id)
        {
            using (TransformChangeHistoryDbContext ctx = new TransformChangeHistoryDbContext())
            {
                // Delete loads the row first and removes it in the same context.
                TransformChangeHistoryEntity entity = ctx.TransformChangeHistoryDbSet.Find(id);
                ctx.TransformChangeHistoryDbSet.Remove(entity);
                ctx.SaveChanges();
            }
        }
    }
}
