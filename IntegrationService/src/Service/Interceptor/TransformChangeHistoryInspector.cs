/*
 * Captures the text of each outgoing request and incoming reply of a WCF client into the static
 * TransformChangeHistoryDto, so a change-history record can keep both.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Web;
using static IntegrationService.Manager;

namespace IntegrationService.Service.Interceptor
{
    public class TransformChangeHistoryInspector : IClientMessageInspector
    {
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            TransformChangeHistoryDto.RequestXml = request.ToString();

            // No correlation state is needed, since the reply side only reads the reply itself.
            return null;
        }

        #region Members

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            TransformChangeHistoryDto.ResponseXml = reply.ToString();
        }

        #endregion Members
    }
}
