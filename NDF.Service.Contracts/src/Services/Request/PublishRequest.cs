/*
 * Publish request whose message body is the package stream.
 */
using System;
using System.ServiceModel;
using System.IO;

namespace NDF.Service.Contracts.Services.Request
{
    [MessageContract]
    public sealed class PublishRequest : IBaseRequest
    {
        [MessageBodyMember]
        public Stream Package { get; set; }

        /// <summary>
        /// Has no message attribute, so it stays out of the message.
        /// </summary>
        public String IpAddress { get; set; }

    }
}
