using System.Runtime.Serialization;

namespace Dorlevel.NetFlow.Service.Contracts.Types
{
    /// <summary>
    /// A notification that NetFlow hands to the NDF service (026's GetNotificationListRequest.Notification).
    /// Nothing in the repo reads its content, so it carries none.
    /// </summary>
    [DataContract(Name = "notificationInfo", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class NotificationInfo
    {
    }
}
