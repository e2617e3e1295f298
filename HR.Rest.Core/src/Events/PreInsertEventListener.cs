/*
 * Stamps entities just before NHibernate inserts them, using the auth info for the current HTTP
 * request. IHaveStamp and IOnlyHaveInsertStamp entities get InsertDate and InsertedBy, and
 * IHaveEntityId entities get EntityId from the login's CompanyId. Each interface is handled in its
 * own block, so an entity implementing several gets every stamp, and a block is skipped when its
 * NoAuto flag is set. Each value is set on the entity and also passed to UpdateValue with the
 * event's State array, which NHibernate builds the INSERT from.
 */
using System;
using HR.Rest.Core.Security.OAuth;
using Dorlevel.Framework.Entity;
using Dorlevel.Framework.Persister.Hibernate.Listeners;
using Dorlevel.Framework.Utils.Extensions;
using NHibernate.Event;

namespace HR.Rest.Core.Events
{
    public class PreInsertEventListener : NEventListener, IPreInsertEventListener
    {
        /// <summary>NHibernate 5's async path runs the same stamping.</summary>
        public System.Threading.Tasks.Task<bool> OnPreInsertAsync(PreInsertEvent @event, System.Threading.CancellationToken cancellationToken)
        {
            return System.Threading.Tasks.Task.FromResult(OnPreInsert(@event));
        }

        public bool OnPreInsert(PreInsertEvent @event)
        {
            var currEntity = @event.Entity;
            // Entities with none of the three interfaces are left alone, and no auth info is
            // looked up for them.
            if (!(currEntity is IHaveStamp) && !(currEntity is IOnlyHaveInsertStamp) && !(currEntity is IHaveEntityId))
            {
                return false;
            }

            var authInfo = OAuthCache.Instance.GetAuthInfoByCurrentHttpRequest();

            // Without auth info, the insert still goes ahead, only unstamped.
            if (authInfo.NotAssigned())
            {
                return false;
            }

            if (currEntity is IHaveStamp)
            {
                var haveStampEntity = currEntity as IHaveStamp;

                if (!haveStampEntity.NoAutoStamp)
                {
                    haveStampEntity.InsertDate = DateTime.Now;
                    // The name is capped at 12 characters: a 15-character name keeps its first 12,
                    // and an 11- or 12-character name is kept whole. Without login info, null is
                    // stored.
                    haveStampEntity.InsertedBy = authInfo.LoginInfo.Assigned()
                        ? authInfo.LoginInfo.UserName.Length > 11 ? authInfo.LoginInfo.UserName.Substring(0, 12) : authInfo.LoginInfo.UserName
                        : null;

                    UpdateValue("InsertDate", @event.State, @event.Persister, haveStampEntity.InsertDate);
                    UpdateValue("InsertedBy", @event.State, @event.Persister, haveStampEntity.InsertedBy);
                }
            }

            if (currEntity is IOnlyHaveInsertStamp)
            {
                var haveOnlyInsertStamp = currEntity as IOnlyHaveInsertStamp;

                if (!haveOnlyInsertStamp.NoAutoStamp)
                {
                    haveOnlyInsertStamp.InsertDate = DateTime.Now;
                    // Unlike the IHaveStamp case, this name is stored at full length.
                    haveOnlyInsertStamp.InsertedBy = authInfo.LoginInfo.Assigned()
                        ? authInfo.LoginInfo.UserName
                        : null;

                    UpdateValue("InsertDate", @event.State, @event.Persister, haveOnlyInsertStamp.InsertDate);
                    UpdateValue("InsertedBy", @event.State, @event.Persister, haveOnlyInsertStamp.InsertedBy);
                }
            }

            if (currEntity is IHaveEntityId)
            {
                var haveEntityId = currEntity as IHaveEntityId;

                if (!haveEntityId.NoAutoEntityId)
                {
                    // Without login info, the id becomes -1.
                    haveEntityId.EntityId = authInfo.LoginInfo.Assigned() ? authInfo.LoginInfo.CompanyId : -1;

                    UpdateValue("EntityId", @event.State, @event.Persister, haveEntityId.EntityId);
                }
            }

            // Returning false tells NHibernate not to veto the insert.
            return false;
        }


        
    }
}
