/*
 * Holds one notification, with its ids, message, redirect URL and read flag. Its computed
 * properties convert the stored ids into enums and turn InsertDate into a relative time.
 */
using ObreVio.Objects.Enums.Notification;
using ObreVio.Objects.Helpers;
using System;

namespace ObreVio.Objects.Domain.B2E.Notification
{
    public class B2ENotificationDTO : IHRDTO
    {
        public int ActorId { get; set; }
        public int Id { get; set; }
        public int ProcessObjectId { get; set; }
        public int NotifierEmployeeId { get; set; }
        public int ModuleId { get; set; }
        /// <summary>
        /// This is a plain cast, so an id with no matching enum member gives an unnamed enum value
        /// and does not throw. NotificationType and SourceType below work the same way.
        /// </summary>
        public ModuleEnum Module => (ModuleEnum)ModuleId;
        public int NotificationTypeId { get; set; }
        public NotificationTypeEnum NotificationType => (NotificationTypeEnum)NotificationTypeId;
        public int SourceTypeId { get; set; }
        public SourceTypeEnum SourceType => (SourceTypeEnum)SourceTypeId;
        /// <summary>
        /// This is worked out again on every read, so the text changes as time passes.
        /// </summary>
        public string RelativeTime => DateTimeHelper.GetRelativeTime(InsertDate);
        public bool IsRead { get; set; }
        public string Message { get; set; }
        public string RedirectUrl { get; set; }
        public DateTime InsertDate { get; set; }
    }
}
