/*
 * Notification contracts. NotificationDTO describes one message: subject, body, optional sender
 * and receiver ids with their names, a date in both DateTime and preformatted string form, an
 * unread flag, a message type and a link. NotificationResultDTO returns a count of new messages
 * together with an array of notifications.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.DTO
{
    [Serializable]
    [DataContract(Name = "notification", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("notification", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class NotificationDTO
    {
        [XmlElement("id")]
        [DataMember(Name = "id")]
        public long Id { get; set; }

        [DataMember(Name = "subject")]
        [XmlElement("subject")]
        public string Subject { get; set; }

        [XmlElement("message")]
        [DataMember(Name = "message")]
        public string Message { get; set; }

        [DataMember(Name = "senderId")]
        [XmlElement("senderId")]
        public long? SenderId { get; set; }

        [XmlElement("sender")]
        [DataMember(Name = "sender")]
        public string Sender { get; set; }

        [DataMember(Name = "receiverId")]
        [XmlElement("receiverId")]
        public long? ReceiverId { get; set; }

        [XmlElement("receiver")]
        [DataMember(Name = "receiver")]
        public string Receiver { get; set; }

        /// <summary>
        /// Date and DateAsString are independent members, and nothing here keeps them in step, so
        /// whoever fills the DTO must set both.
        /// </summary>
        [XmlElement("date")]
        [DataMember(Name = "date")]
        public DateTime Date { get; set; }

        [DataMember(Name = "dateAsString")]
        [XmlElement("dateAsString")]
        public string DateAsString { get; set; }

        [DataMember(Name = "unread")]
        [XmlElement("unread")]
        public bool Unread { get; set; }

        [XmlElement("messageType")]
        [DataMember(Name = "messageType")]
        public string MessageType { get; set; }

        [DataMember(Name = "link")]
        [XmlElement("link")]
        public string Link { get; set; }

        /// <summary>
        /// IdAsStr is excluded from both serializers and is recomputed from Id on every read. Its
        /// setter accepts and discards any value, so assignments have no effect.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public string IdAsStr
        {
            get { return Id.ToString(); }
            set { }
        }
    }

    [Serializable]
    [DataContract(Name = "notificationResult", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("notificationResult", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class NotificationResultDTO
    {
        /// <summary>
        /// NewMessageCount is a figure separate from the array length, and nothing here ties the
        /// two together.
        /// </summary>
        [DataMember(Name = "newMessageCount")]
        [XmlElement("newMessageCount")]
        public int NewMessageCount { get; set; }

        [XmlElement("notificationList")]
        [DataMember(Name = "notificationsList")]
        public NotificationDTO[] NotificationList { get; set; }
    }
}
