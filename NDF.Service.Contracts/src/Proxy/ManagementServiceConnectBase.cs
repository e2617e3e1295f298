/*
 * Shared client plumbing for the NDF management service. Each public method passes two delegates
 * to the base class's Call: one uses an INDFManagementService channel built by CreateChannel, and
 * the other handles an exception. Channels use an unsecured net.tcp binding with streamed
 * transfer, and ChannelPerCall asks for a fresh channel per call. When an error reaches the
 * handler, the wrapper returns a response with ResultCodes.Error and the exception message, so
 * callers check ResultCode. The Msg_ overrides supply Turkish text for the endpoint-missing,
 * closed, closing and faulted states.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Client;
using NDF.Service.Contracts.Services;
using NDF.Service.Contracts.Services.Request;
using NDF.Service.Contracts.Services.Response;

namespace NDF.Service.Contracts.Proxy
{
    public abstract class ManagementServiceConnectBase<T> :
        NWcfClientConnectBase<INDFManagementService, T>
        where T : new()
    {
        protected override string GetClientConnAddrKey()
        {
            return string.Empty;
        }

        protected override INDFManagementService CreateChannel(string addr, TimeSpan? operationTimeout)
        {
            // SecurityMode.None applies neither transport nor message security, so the service end
            // must use the same mode for the connection to succeed.
            var binding = new NetTcpBinding(SecurityMode.None);

            // Setting the cap to Int64.MaxValue removes the size limit on incoming messages. In
            // streamed mode only the headers are buffered, and MaxBufferSize limits that buffer to
            // 65536 bytes.
            binding.MaxReceivedMessageSize = Int64.MaxValue;
            binding.MaxBufferSize = 65536;
            binding.TransferMode = TransferMode.Streamed;

            // With a debugger attached, the send and receive timeouts grow to ten minutes so
            // pausing inside a call does not time the channel out; otherwise the binding defaults
            // apply.
            if (Debugger.IsAttached)
            {
                binding.SendTimeout = TimeSpan.FromMinutes(10);
                binding.ReceiveTimeout = TimeSpan.FromMinutes(10);
            }

            var endpointAddress = new EndpointAddress(addr);
            // A new ChannelFactory is built for every channel, which fits with ChannelPerCall
            // returning true.
            var factory = new ChannelFactory<INDFManagementService>(binding, endpointAddress);
            return factory.CreateChannel();
        }

        /// <summary>The binding is streamed, which carries one request per channel under Mono.</summary>
        protected override bool ChannelPerCall
        {
            get { return true; }
        }

        protected override string Msg_EndPointNotFoundException()
        {
            return "NDF Yönetim Servisi bağlantı noktası bilgileri bulunamadı";
        }

        protected override string Msg_ServiceClosed()
        {
            return "NDF Yönetim Servisi kapatıldı";
        }

        protected override string Msg_ServiceClosing()
        {
            return "NDF Yönetim Servisi kapatılıyor";
        }

        protected override string Msg_ServiceFaulted()
        {
            return "NDF Yönetim Servisi bağlantısında hata";
        }

        #region Calls
        /// <summary>
        /// Calls Ping and reports Success if the call returns; Ping's result is never examined,
        /// only whether the call goes through.
        /// </summary>
        public PublishResponse TestCall()
        {
            PublishResponse response = null;

            // response is assigned inside whichever delegate Call invokes, and is then returned.
            base.Call(proxy =>
                          {
                              proxy.Ping();

                              response = new PublishResponse
                                             {
                                                 ResultCode = DTO.ResultCodes.Success
                                             };
                          }, error =>
                             response = new PublishResponse
                                            {
                                                ResultCode =
                                                    DTO.ResultCodes.Error,
                                                ResultMessage = error.Message
                                            });
            return response;
        }

        /// <summary>
        /// Wraps the single request in a one-element array and reuses the array overload.
        /// </summary>
        public GetProjectListResponse GetProjectListWithMenu(GetProjectListRequest req)
        {
            return GetProjectListWithMenu(new[] {req});
        }

        /// <summary>
        /// Passes the request array to the service unchanged and returns the service's response as
        /// is on success.
        /// </summary>
        public GetProjectListResponse GetProjectListWithMenu(GetProjectListRequest[] req)
        {
            GetProjectListResponse response = null;

            base.Call(proxy =>
            {
                response = proxy.GetProjectListWithMenu(req);
            }, error =>
               response = new GetProjectListResponse
               {
                   ResultCode =
                       DTO.ResultCodes.Error,
                   ResultMessage = error.Message
               }
                );
            return response;
        }

        /// <summary>
        /// Follows the same pattern for the groups tied to a menu: the service response on success,
        /// or an Error response carrying the exception text.
        /// </summary>
        public GetGroupListResponse GetGroupListForMenu(GetGroupListForMenuRequest req)
        {
            GetGroupListResponse response = null;

            base.Call(proxy =>
            {
                response = proxy.GetGroupListForMenu(req);
            }, error =>
               response = new GetGroupListResponse
               {
                   ResultCode =
                       DTO.ResultCodes.Error,
                   ResultMessage = error.Message
               }
                );
            return response;
        }

        #endregion
    }
}
