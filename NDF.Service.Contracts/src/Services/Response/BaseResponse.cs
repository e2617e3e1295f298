/*
 * Common response body: an outcome code, a summary message and optional arrays of error and
 * warning texts, each under a camel-case wire name. List and action responses derive from it and
 * add their payload.
 */
using System.Runtime.Serialization;

namespace NDF.Service.Contracts.Services.Response
{
    [DataContract(Namespace = ContractNamespace.WS_NAMESPACE, Name = "BaseResponse")]
    public class BaseResponse : IBaseResponse
    {
        [DataMember(Name = "resultCode")]
        public NDF.Service.Contracts.DTO.ResultCodes ResultCode { get; set; }

        [DataMember(Name = "resultMessage")]
        public string ResultMessage { get; set; }

        [DataMember(Name = "errorMessages")]
        public string[] ErrorMessages { get; set; }

        [DataMember(Name = "warningMessages")]
        public string[] WarningMessages { get; set; }
    }
}
