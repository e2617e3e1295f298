/*
 * Notification calls for the current user: the top three, one by id, those from a start date,
 * unread counts overall or for a list of notification types, marking read singly or by tab, and
 * whether a redirect pop-up is allowed. The user id is typed object, so its concrete type is set
 * by the implementation.
 */
using System.Collections.Generic;
using System;

namespace Dorlevel.HR.Business.Interfaces.Api.B2E
{
    public interface IB2ENotificationBusiness
    {
        object GetTopThreeNotificationList(object currentUserId);
        object GetNotificationById(int id);
        object GetNotificationListFromStartDate(object currentUserId, DateTime startDate);
        object GetUnreadNotificationCount(object currentUserId);
        void MarkAsRead(int notificationId);
        object GetUnreadNotificationCountByTab(object currentUserId, List<int> notificationTypes);
        void MarkAsReadByTab(object currentUserId, List<int> notificationTypes);
        object IsRedirectPopUpAllowed(int notificationId);
    }
}
