/*
 * Runs a WCF echo service over net.tcp in-process and drives it through two client base classes.
 * EchoClient sends every call through the base Call method, which gets a proxy and passes any
 * failure to an error callback. Run turns that outcome into one string, either the result or
 * "TypeName: message", so tests can compare it. The service disposes its per-session instance when
 * a session ends, and the static SessionEnded event lets a test wait for that. Addresses use a
 * free loopback port, so calls fail before the host opens and succeed after.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.SsoService.SsoClient;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Xunit;

namespace Framework.Tests
{
    [ServiceContract]
    public interface IEcho
    {
        [OperationContract] string Echo(string text);
        [OperationContract] string Fail(string text);
    }

    /// <summary>One instance a session (the default); the service disposes it once the session has ended.</summary>
    public class EchoService : IEcho, IDisposable
    {
        /// <summary>
        /// Static and shared by all sessions, so a test must Reset it before the session it waits
        /// for.
        /// </summary>
        public static readonly ManualResetEvent SessionEnded = new ManualResetEvent(false);
        public void Dispose() { SessionEnded.Set(); }
        public string Echo(string text) { return "echo " + text; }
        public string Fail(string text) { throw new InvalidOperationException("failed: " + text); }
    }

    public class EchoClient : NWcfClientConnectBase<IEcho, EchoClient>
    {
        public static string Address;
        protected override string GetClientConnAddrKey() { return "EchoAddr"; }
        protected override string GetEndPointAddress() { return Address; }
        protected override string Msg_EndPointNotFoundException() { return "no EchoAddr"; }
        protected override string Msg_ServiceClosing() { return "closing"; }
        protected override string Msg_ServiceClosed() { return "closed"; }
        protected override string Msg_ServiceFaulted() { return "faulted"; }

        public string Run(Func<IEcho, string> operation)
        {
            string result = null;
            // Both callbacks write the same local, so Run returns either the operation's result or
            // the error text.
            Call(proxy => result = operation(proxy), error => result = error.GetType().Name + ": " + error.Message);
            return result;
        }
    }

    public class NoSsoClient : SsoClient<NoSsoClient>
    {
        public static string Address;
        protected override string GetEndPointAddress() { return Address; }
    }

    public class ServiceCallTests
    {
        private static int FreePort()
        {
            // Port 0 makes the system choose an unused port, and stopping the listener leaves it
            // free for the test.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void Call_HandsEveryFailureToTheErrorCallback_AndConnectsAgainOnceTheServiceIsUp()
        {
            var client = EchoClient.Instance();
            EchoClient.Address = null;
            // With no address the client reports EndpointNotFoundException carrying the text from
            // Msg_EndPointNotFoundException.
            Assert.Equal("EndpointNotFoundException: no EchoAddr", client.Run(p => p.Echo("a")));

            EchoClient.Address = "net.tcp://127.0.0.1:" + FreePort() + "/echo";
            // A valid address with nothing listening fails the same way, through the callback
            // rather than as a thrown exception.
            Assert.StartsWith("EndpointNotFoundException", client.Run(p => p.Echo("a")));

            var host = new ServiceHost(typeof(EchoService), new Uri(EchoClient.Address));
            host.AddServiceEndpoint(typeof(IEcho), NWcfServiceUtils.InitNetTCPBinding(), "");
            // Exception details let the Fail message reach the client, which is what the Contains
            // check reads.
            host.Description.Behaviors.Add(new NServiceErrorBehaviour { IncludeExceptionDetails = true });
            host.Open();
            try
            {
                Assert.Equal("echo a", client.Run(p => p.Echo("a")));
                Assert.Contains("failed: b", client.Run(p => p.Fail("b")));
                // A call after a service exception succeeds, so the client keeps working after a
                // fault.
                Assert.Equal("echo c", client.Run(p => p.Echo("c")));
                // Reset comes before Disconnect so the wait below sees this session's end, not an
                // earlier one.
                EchoService.SessionEnded.Reset();
                client.Disconnect();
                // Mono's net.tcp listener loses a connection that it accepts while it still ends the session just closed
                // (the client then waits for the preamble's answer for good): the next call waits until that session ended.
                Assert.True(EchoService.SessionEnded.WaitOne(TimeSpan.FromSeconds(30)));
                Assert.Equal("echo d", client.Run(p => p.Echo("d")));
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void SsoClient_TurnsAFailedCallIntoAnErrorResponse()
        {
            NoSsoClient.Address = "net.tcp://127.0.0.1:" + FreePort() + "/sso";
            // No service listens at this address, yet the call returns a response instead of
            // throwing.
            var response = NoSsoClient.Instance().GetAppSettings(null, null);

            Assert.Equal(ResultCodes.Error, response.ResultCode);
            Assert.False(string.IsNullOrEmpty(response.ResultMessage));
            Assert.Null(response.AppSettingsDTO);
        }

        [Fact]
        public void WindowsService_RunsInConsoleModeUnlessToldOrStartedAsAService()
        {
            Assert.True(NWindowsService.IsConsoleMode(new[] { "/console" }));
            Assert.False(NWindowsService.IsConsoleMode(new[] { "-service" }));
            // The no-argument case is checked only under Mono, detected by its runtime type.
            if (Type.GetType("Mono.Runtime") != null) Assert.True(NWindowsService.IsConsoleMode(new string[0]));
        }
    }
}
