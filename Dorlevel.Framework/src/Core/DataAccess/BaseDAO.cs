using System;
using Dorlevel.Framework.Persister;
using Dorlevel.Framework.Persister.Exceptions;
using NHibernate;

namespace Dorlevel.Framework.Core.DataAccess
{
    /// <summary>Reads and writes single entities in the current persister session.</summary>
    public static class BaseDAO
    {
        /// <summary>The entity with this id, or null.</summary>
        public static T Get<T>(object id)
        {
            try
            {
                return NPersister.CurrentSession.Get<T>(id);
            }
            catch (HibernateException ex)
            {
                throw new PersisterException(typeof(T).Name + " " + id + " could not be read: " + ex.Message, ex);
            }
        }

        /// <summary>Saves the entity's changes; outside a transaction they are written at once.</summary>
        public static void Update(object entity)
        {
            var session = NPersister.CurrentSession;
            try
            {
                session.Update(entity);
                if (session.Transaction == null || !session.Transaction.IsActive) session.Flush();
            }
            catch (HibernateException ex)
            {
                throw new PersisterException(entity.GetType().Name + " could not be saved: " + ex.Message, ex);
            }
        }
    }
}
