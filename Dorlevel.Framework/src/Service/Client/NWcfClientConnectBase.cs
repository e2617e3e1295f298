using System;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Framework.Service.Client
{
    /// <summary>
    /// Base of the WCF service clients: one instance per client type (Instance()), one channel
    /// opened on first use to the address from settings (key GetClientConnAddrKey, or
    /// GetEndPointAddress), net.tcp or basicHttp by the address's scheme.
    /// Call runs an operation on the channel; any failure (no address, connection, fault,
    /// timeout, or an exception of the success callback) goes to the error callback, and a channel
    /// that failed is dropped so the next call connects again.
    /// </summary>
    public abstract class NWcfClientConnectBase<TChannel, TClient> where TClient : new()
    {
        private static readonly object InstanceSync = new object();
        private static TClient _instance;
        private static bool _created;

        private readonly object _sync = new object();
        private TChannel _channel;

        public static TClient Instance()
        {
            if (!_created)
            {
                lock (InstanceSync)
                {
                    if (!_created)
                    {
                        _instance = new TClient();
                        _created = true;
                    }
                }
            }
            return _instance;
        }

        protected abstract string GetClientConnAddrKey();
        protected abstract string Msg_EndPointNotFoundException();
        protected abstract string Msg_ServiceClosing();
        protected abstract string Msg_ServiceClosed();
        protected abstract string Msg_ServiceFaulted();

        /// <summary>The per-call timeout handed to CreateChannel; null keeps the binding's.</summary>
        protected virtual TimeSpan? OperationTimeout
        {
            get { return null; }
        }

        protected virtual string GetEndPointAddress()
        {
            return NWcfServiceUtils.GetEndpointAddress(GetClientConnAddrKey());
        }

        /// <summary>
        /// True closes the channel after each call, so every call opens its own: under Mono a
        /// streamed net.tcp channel carries one request (the next one fails in its preamble).
        /// </summary>
        protected virtual bool ChannelPerCall
        {
            get { return false; }
        }

        /// <summary>Mono hosts and calls net.tcp without transport security only.</summary>
        protected virtual SecurityMode WcfSecurityMode()
        {
            return SecurityMode.None;
        }

        protected virtual TChannel CreateChannel(string addr, TimeSpan? operationTimeout)
        {
            // "//host:port/path" (the product's settings style, also from GetEndPointAddress) is net.tcp.
            var uri = new Uri(addr.StartsWith("//", StringComparison.Ordinal) ? "net.tcp:" + addr : addr);
            Binding binding = uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps
                ? (Binding)NWcfServiceUtils.InitBasicHttpBinding()
                : NWcfServiceUtils.InitNetTCPBinding();
            var factory = new ChannelFactory<TChannel>(binding, new EndpointAddress(uri));
            var channel = factory.CreateChannel();
            if (operationTimeout.HasValue) ((IContextChannel)channel).OperationTimeout = operationTimeout.Value;
            return channel;
        }

        protected void Call(Action<TChannel> action, Action<Exception> error)
        {
            try
            {
                action(Channel());
            }
            catch (Exception ex)
            {
                var failure = Wrap(ex);
                if (IsConnectionFailure(failure)) Drop(true);
                if (error == null)
                {
                    if (failure == ex) throw;
                    throw failure;
                }
                error(failure);
            }
            finally
            {
                if (ChannelPerCall) Drop(false);
            }
        }

        /// <summary>Closes the channel; the next call opens a new one.</summary>
        public void Disconnect()
        {
            NTrace.Instance().Info(Msg_ServiceClosing());
            Drop(false);
            NTrace.Instance().Info(Msg_ServiceClosed());
        }

        private TChannel Channel()
        {
            lock (_sync)
            {
                var current = _channel as ICommunicationObject;
                if (current != null && (current.State == CommunicationState.Faulted || current.State == CommunicationState.Closed))
                {
                    current.Abort();
                    _channel = default(TChannel);
                }
                if (_channel == null)
                {
                    var addr = GetEndPointAddress();
                    if (addr.NotAssigned()) throw new EndpointNotFoundException(Msg_EndPointNotFoundException());
                    var channel = CreateChannel(addr, OperationTimeout);
                    var co = channel as ICommunicationObject;
                    if (co != null)
                    {
                        co.Faulted += (s, e) => NTrace.Instance().Error(Msg_ServiceFaulted());
                        co.Open();
                    }
                    _channel = channel;
                }
                return _channel;
            }
        }

        private void Drop(bool faulted)
        {
            lock (_sync)
            {
                var co = _channel as ICommunicationObject;
                _channel = default(TChannel);
                if (co == null) return;
                if (faulted) NTrace.Instance().Error(Msg_ServiceFaulted());
                try
                {
                    if (!faulted && co.State == CommunicationState.Opened) co.Close();
                    else co.Abort();
                }
                catch (Exception)
                {
                    co.Abort();
                }
            }
        }

        /// <summary>
        /// Mono's transport lets a refused or broken connection out as a SocketException or
        /// IOException; callers look for a CommunicationException, so those are wrapped in one
        /// (EndpointNotFoundException when nothing listens).
        /// </summary>
        private static Exception Wrap(Exception ex)
        {
            if (ex is CommunicationException) return ex;
            var socket = ex as SocketException;
            if (socket != null)
            {
                return socket.SocketErrorCode == SocketError.ConnectionRefused || socket.SocketErrorCode == SocketError.HostNotFound
                    ? new EndpointNotFoundException(socket.Message, socket)
                    : new CommunicationException(socket.Message, socket);
            }
            if (ex is IOException) return new CommunicationException(ex.Message, ex);
            return ex;
        }

        private static bool IsConnectionFailure(Exception ex)
        {
            for (var e = ex; e != null; e = e.InnerException)
            {
                if (e is FaultException) return false;
                if (e is CommunicationException || e is TimeoutException || e is ObjectDisposedException) return true;
            }
            return false;
        }
    }
}
