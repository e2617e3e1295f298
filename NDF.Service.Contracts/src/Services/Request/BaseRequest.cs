/*
 * Common base for requests. IpAddress is marked IgnoreDataMember, so a value set before sending is
 * not transmitted.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Request
{
    [DataContract(Name = "baseReq", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public abstract class BaseRequest : IBaseRequest
    {
        [IgnoreDataMember]
        public string IpAddress { get; set; }
    }

    
}
