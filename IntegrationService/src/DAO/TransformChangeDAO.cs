/*
 * Data access for the TRANSFORMCHANGE queue. Each method opens and disposes its own
 * TransformChangeDbContext, so entities it returns are detached. A caller can take the oldest
 * pending row with GetNext and then claim it with MarkAsRead.
 */
using IntegrationService.DAO.Entity; 
using System; 
using System.Data.Entity; 
using System.Linq; 

namespace IntegrationService.DAO
{
    public class TransformChangeDAO  
    {

        public TransformChangeDAO()
        {
        }

        public TransformChangeEntity GetNext()
        {
            TransformChangeEntity retVal = null;

            using (TransformChangeDbContext ctx = new TransformChangeDbContext())
            {
                // Filtering after OrderBy still yields the pending row with the earliest
                // InsertDate. First throws InvalidOperationException when no row has a null
                // ResultCode, so an empty queue surfaces as an exception, not as null.
                retVal = ctx.TransformChangeDbSet.OrderBy(t=>t.InsertDate).Where(t=>t.ResultCode == null).First(); 
            }
            return retVal;
        }

        public TransformChangeEntity Get(Guid id)
        {
            TransformChangeEntity retVal = null;

            using (TransformChangeDbContext ctx = new TransformChangeDbContext())
            {
                // Find returns null when no row has this Id.
                retVal = ctx.TransformChangeDbSet.Find(id);
            }
            return retVal;
        }
        public void Insert(TransformChangeEntity entity)
        {
            using (TransformChangeDbContext ctx = new TransformChangeDbContext())
            {
                ctx.TransformChangeDbSet.Add(entity);
                ctx.SaveChanges();
            }
        }
        public void Update(TransformChangeEntity entity)
        {
            using (TransformChangeDbContext ctx = new TransformChangeDbContext())
            {
                // Marking the detached entity Modified writes all its columns, including
                // ResultCode and ErrorText.
                ctx.Entry(entity).State = EntityState.Modified;
                ctx.SaveChanges(); 
            } 
        }
        /// <summary>
        /// Sets ResultCode in one statement, and only while the row is still pending; false when
        /// another run has taken the row since it was fetched.
        /// </summary>
        public bool MarkAsRead(Guid id, string resultCode)
        {
            using (TransformChangeDbContext ctx = new TransformChangeDbContext())
            {
                // ExecuteSqlCommand returns the affected row count, binding resultCode to @p0 and
                // id to @p1 by position.
                return ctx.Database.ExecuteSqlCommand("UPDATE TRANSFORMCHANGE SET RESULTCODE = @p0 WHERE ID = @p1 AND RESULTCODE IS NULL", resultCode, id) == 1;
            }
        }
        public void Delete(Guid id)
        {
            using (TransformChangeDbContext ctx = new TransformChangeDbContext())
            {
                TransformChangeEntity entity = ctx.TransformChangeDbSet.Find(id);
                ctx.TransformChangeDbSet.Remove(entity);
                ctx.SaveChanges();
            }
        }
    }
}
