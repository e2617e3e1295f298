/*
 * Refreshes UpdateDate and UpdatedBy on IHaveStamp entities and rewrites EntityId on IHaveEntityId
 * entities just before NHibernate updates them, using auth info for the current HTTP request.
 * Missing auth info is tolerated for stamp-only entities. For any IHaveEntityId entity it raises
 * UnauthorizedAccessException, which stops the update. As on insert, each value is set on the
 * entity and also handed to UpdateValue with the event's State array.
 */
using System;
using HR.Rest.Core.Security.OAuth;
using Dorlevel.Framework.Entity;
using Dorlevel.Framework.Persister.Hibernate.Listeners;
using Dorlevel.Framework.Utils.Extensions;
using NHibernate.Event;

namespace HR.Rest.Core.Events
{
    public class PreUpdateEventListener : NEventListener, IPreUpdateEventListener
    {
        /// <summary>NHibernate 5's async path runs the same stamping.</summary>
        public System.Threading.Tasks.Task<bool> OnPreUpdateAsync(PreUpdateEvent @event, System.Threading.CancellationToken cancellationToken)
        {
            return System.Threading.Tasks.Task.FromResult(OnPreUpdate(@event));
        }

        public bool OnPreUpdate(PreUpdateEvent @event)
        {
            var currEntity = @event.Entity;
            //sadece stamp bilgisi altındaki entity'ler için
            if (currEntity is IHaveStamp)
            {
                var authInfo = OAuthCache.Instance.GetAuthInfoByCurrentHttpRequest();

                if (authInfo.NotAssigned())
                {
                    // This return also skips the EntityId block, so an entity with both interfaces
                    // and no auth info is refused here, as it would be there.
                    if (currEntity is IHaveEntityId)
                    {
                        throw new UnauthorizedAccessException();
                    }
                    return false;
                }


                var haveStampEntity = currEntity as IHaveStamp;

                if (!haveStampEntity.NoAutoStamp)
                {
                    haveStampEntity.UpdateDate = DateTime.Now;
                    // Capped at 12 characters, as on insert; null when there is no login info.
                    haveStampEntity.UpdatedBy = authInfo.LoginInfo.Assigned()
                        ? authInfo.LoginInfo.UserName.Length > 11 ? authInfo.LoginInfo.UserName.Substring(0, 12) : authInfo.LoginInfo.UserName
                        : null;

                    UpdateValue("UpdateDate", @event.State, @event.Persister, haveStampEntity.UpdateDate);
                    UpdateValue("UpdatedBy", @event.State, @event.Persister, haveStampEntity.UpdatedBy);
                }
            }

            //companyId bilgisi IHaveEntityId entity'leri için otomatik olarak set ediliyor.
            if (currEntity is IHaveEntityId)
            {
                // Looked up again here, so an entity that has only IHaveEntityId is also refused
                // when there is no auth info.
                var authInfo = OAuthCache.Instance.GetAuthInfoByCurrentHttpRequest();

                if (authInfo.NotAssigned())
                {
                    throw new UnauthorizedAccessException();
                }


                var haveEntityId = currEntity as IHaveEntityId;

                if (!haveEntityId.NoAutoEntityId)
                {
                    // EntityId is overwritten on every update with the current login's CompanyId,
                    // or -1 without login info, unless NoAutoEntityId is set.
                    haveEntityId.EntityId = authInfo.LoginInfo.Assigned() ? authInfo.LoginInfo.CompanyId : -1;


                    UpdateValue("EntityId", @event.State, @event.Persister, haveEntityId.EntityId);
                }
            }
            // Returning false lets the update proceed.
            return false;
        }
    }
}
