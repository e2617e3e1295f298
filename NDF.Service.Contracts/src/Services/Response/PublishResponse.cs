/*
 * Message-contract form of the BaseResponse fields for the streamed publish call; the Order values
 * fix the sequence of the four body parts.
 */
using System.ServiceModel;

namespace NDF.Service.Contracts.Services.Response
{
    [MessageContract]
    public class PublishResponse : IBaseResponse
    {
        [MessageBodyMember (Order = 0)]
        public NDF.Service.Contracts.DTO.ResultCodes ResultCode { get; set; }

        [MessageBodyMember (Order = 1)]
        public string ResultMessage { get; set; }

        [MessageBodyMember (Order = 2)]
        public string[] ErrorMessages { get; set; }

        [MessageBodyMember (Order = 3)]
        public string[] WarningMessages { get; set; }
    }
}
