using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.Business.Interfaces.Api.B2E;
using Dorlevel.HR.DataAccess;
using ObreVio.Objects.Domain.B2E.Notification;

namespace Dorlevel.HR.Business.B2E
{
    /// <summary>
    /// The self-service notifications. ActorId is the one a notification is for: an employee of
    /// the portal (the employee's id), or the HR web application (GetIkwebActorId); the types
    /// (NotificationTypeId) are the portal's tabs.
    /// </summary>
    public class B2ENotificationBusiness : IB2ENotificationBusiness, IDisposable
    {
        // No employee has id 0 (a route id of 0 stands for the signed-in employee), so 0 is the HR web's.
        public int GetIkwebActorId() { return 0; }

        /// <summary>Stores a new notification, unread, stamped now unless it carries its own time.</summary>
        public void Save(B2ENotificationDTO notification)
        {
            HRSession.Write(s =>
            {
                notification.Id = (s.QueryOver<B2ENotificationDTO>().Select(NHibernate.Criterion.Projections.Max<B2ENotificationDTO>(x => x.Id)).SingleOrDefault<int?>() ?? 0) + 1;
                if (notification.InsertDate == default(DateTime))
                    notification.InsertDate = DateTime.Now;
                s.Save(notification);
            });
        }

        public object GetTopThreeNotificationList(object currentUserId)
        {
            return Of(currentUserId).Take(3).ToList();
        }

        public object GetNotificationById(int id)
        {
            return HRSession.Run(s => s.Get<B2ENotificationDTO>(id));
        }

        public object GetNotificationListFromStartDate(object currentUserId, DateTime startDate)
        {
            return Of(currentUserId).Where(n => n.InsertDate >= startDate).ToList();
        }

        public object GetUnreadNotificationCount(object currentUserId)
        {
            return Of(currentUserId).Count(n => !n.IsRead);
        }

        public void MarkAsRead(int notificationId)
        {
            HRSession.Write(s =>
            {
                var n = s.Get<B2ENotificationDTO>(notificationId);
                if (n != null) n.IsRead = true;
            });
        }

        /// <summary>The unread ones of the given types (none when none is given).</summary>
        public object GetUnreadNotificationCountByTab(object currentUserId, List<int> notificationTypes)
        {
            return Of(currentUserId).Count(n => !n.IsRead && OfTab(n, notificationTypes));
        }

        public void MarkAsReadByTab(object currentUserId, List<int> notificationTypes)
        {
            var actor = Convert.ToInt32(currentUserId);
            HRSession.Write(s =>
            {
                foreach (var n in s.QueryOver<B2ENotificationDTO>().Where(x => x.ActorId == actor && !x.IsRead).List().Where(x => OfTab(x, notificationTypes)))
                    n.IsRead = true;
            });
        }

        /// <summary>A notification opens its page in a pop-up once: while it is unread and has a page to go to.</summary>
        public object IsRedirectPopUpAllowed(int notificationId)
        {
            return HRSession.Run(s =>
            {
                var n = s.Get<B2ENotificationDTO>(notificationId);
                return n != null && !n.IsRead && !string.IsNullOrEmpty(n.RedirectUrl);
            });
        }

        public void Dispose() { }

        // The actor's notifications, newest first.
        private static List<B2ENotificationDTO> Of(object currentUserId)
        {
            var actor = Convert.ToInt32(currentUserId);
            return HRSession.Run(s => s.QueryOver<B2ENotificationDTO>().Where(x => x.ActorId == actor).List()
                .OrderByDescending(x => x.InsertDate).ThenByDescending(x => x.Id).ToList());
        }

        private static bool OfTab(B2ENotificationDTO n, List<int> types)
        {
            return types != null && types.Contains(n.NotificationTypeId);
        }
    }
}
