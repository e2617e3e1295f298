/*
 * Data contract enum with implicit values Save 0, Delete 1, SetAsRead 2 and Refresh 3.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [DataContract(Name = "NotificationOpType")]
    public enum NotificationOpType : int
    {
        /// <summary>
        /// With DataContractSerializer, only members marked with EnumMember can be serialized, so
        /// new members need this attribute too.
        /// </summary>
        [EnumMember]
        Save,
        [EnumMember]
        Delete,
        [EnumMember]
        SetAsRead,
        [EnumMember]
        Refresh
    }
}
