using System.Runtime.Serialization;
using System.Xml.Serialization;
using Dorlevel.NetFlow.Service.Contracts.Types;

namespace NDF.Service.Contracts.Services.Request
{
    /// <summary>
    /// GetNotificationList methodu input parametresi.
    /// </summary>
    [System.Serializable]
    [XmlRoot("notificationRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [DataContract(Name = "notificationRequest", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class GetNotificationListRequest
    {
        /// <summary>
        /// NetFlowdan alınan notification data.
        /// </summary>
        [XmlElement("notification")]
        [DataMember(Name = "notification")]
        public NotificationInfo Notification { get; set; }

        /// <summary>
        /// Web tarafından işlem görüyor mu? Web tarafından işlem görüyorsa tag bu olmalıdır.
        /// </summary>
        [DataMember(Name = "senderTag")]
        [XmlElement("senderTag")]
        public string SenderTag { get; set; }
        /// <summary>
        /// Yollayan
        /// </summary>
        [XmlElement("senderId")]
        [DataMember(Name = "senderId")]
        public int SenderId { get; set; }
        /// <summary>
        /// Alan
        /// </summary>
        [XmlElement("receiverId")]
        [DataMember(Name = "receiverId")]
        public int ReceiverId { get; set; }
        /// <summary>
        /// Notificationun NDF veritabanındaki Id si. Op Update ve Delete için bu alandakii Id kullanilarak CerceveMDODusNot objesi bulunur.
        /// </summary>
        [XmlElement("messageId")]
        [DataMember(Name = "nessageId")]
        public int MessageId { get; set; }
        /// <summary>
        /// Yapılacak Op type : Add, Update yada Delete
        /// </summary>
        [DataMember(Name = "opType")]
        [XmlElement("opType")]
        public NotificationOpType OpType { get; set; }
    }
}
