/*
 * Endpoint behaviour that hooks message capture into WCF clients: applied to a client endpoint, it
 * registers a TransformChangeHistoryInspector so request and reply texts are recorded. The other
 * interface members are empty, so nothing changes on the service side.
 */
using System.Web;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel;
using IntegrationService.Service.Interceptor;

namespace IntegrationService.Service
{
    public class IntegrationServiceBehaviour: IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Each client runtime gets its own inspector instance, though every inspector writes
            // to the same static state.
            var huserClientInspector = new TransformChangeHistoryInspector();
            clientRuntime.MessageInspectors.Add(huserClientInspector);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            
        }

        public void Validate(ServiceEndpoint endpoint)
        {
            
        }
    }
}
