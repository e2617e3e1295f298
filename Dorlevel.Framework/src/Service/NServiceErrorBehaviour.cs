/*
 * Hooks into a WCF service host as both the service behaviour and the error handler it registers.
 * ApplyDispatchBehavior copies IncludeExceptionDetails into the host's ServiceDebugBehavior and
 * adds this object to every channel dispatcher. From then on WCF calls ProvideFault for each
 * unhandled error, which may build a detailed fault, and HandleError, which traces the error.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Dorlevel.Framework.Diagnostics.Tracing;

namespace Dorlevel.Framework.Service
{
    /// <summary>
    /// Service behaviour: every unhandled error of an operation is written to NTrace, and with
    /// IncludeExceptionDetails the fault sent to the client carries the exception's details.
    /// </summary>
    public class NServiceErrorBehaviour : IServiceBehavior, IErrorHandler
    {
        /// <summary>
        /// Read once when the host is built and again for every fault, so a change after
        /// ApplyDispatchBehavior affects ProvideFault but not the debug behaviour already set.
        /// </summary>
        public bool IncludeExceptionDetails { get; set; }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            var debug = serviceDescription.Behaviors.Find<ServiceDebugBehavior>();
            // Added when the description has none, so the setting always takes effect; this also
            // overwrites a value configured elsewhere.
            if (debug == null) serviceDescription.Behaviors.Add(debug = new ServiceDebugBehavior());
            debug.IncludeExceptionDetailInFaults = IncludeExceptionDetails;
            foreach (var dispatcher in serviceHostBase.ChannelDispatchers)
            {
                var channelDispatcher = dispatcher as ChannelDispatcher;
                if (channelDispatcher != null) channelDispatcher.ErrorHandlers.Add(this);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public bool HandleError(Exception error)
        {
            NTrace.Instance().Error("Service error", error);
            // Returning false tells WCF the error was not fully handled, so WCF's default handling
            // of the session still applies.
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            // Leaves alone a fault already built by an earlier handler, and any FaultException,
            // which carries its own declared fault.
            if (!IncludeExceptionDetails || fault != null || error is FaultException) return;
            // ExceptionDetail carries the exception's type, message, stack trace and inner
            // exceptions to the client.
            var faultException = new FaultException<ExceptionDetail>(new ExceptionDetail(error), error.Message);
            fault = Message.CreateMessage(version, faultException.CreateMessageFault(), faultException.Action);
        }
    }
}
