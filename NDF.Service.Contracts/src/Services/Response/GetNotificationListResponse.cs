/*
 * Notification response readable by XmlSerializer and the data contract serializer under the name
 * notificationResponse; it holds one NotificationResultDTO, not a list, and that is null unless
 * assigned.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Response
{
    [Serializable]
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "notificationResponse")]
    [XmlRoot("notificationResponse", Namespace = ContractNamespace.WS_NAMESPACE)]
    public sealed class GetNotificationListResponse : BaseResponse
    {
        [DataMember(Name = "notifications")]
        [XmlElement("notifications")]
        public NDF.Service.Contracts.DTO.NotificationResultDTO Notifications { get; set; }
    }
}
