// Stand-in for the WS-Security UsernameToken that WCF's TransportSecurityBindingElement (the binding of
// BasicHttpSecurityMode.TransportWithMessageCredential with a UserName credential) writes into each request.
// Mono's WCF does not implement that element, so over plain basicHttp this endpoint behaviour writes the same
// <wsse:Security><wsse:UsernameToken> header from the client's ClientCredentials.UserName, and the service
// stand-in reads it back with TryRead. It is switched on from a client's config:
//   <extensions><behaviorExtensions><add name="userNameToken" type="WsSecurity.UserNameTokenElement, WsSecurity"/>
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace WsSecurity
{
    public class UserNameTokenElement : BehaviorExtensionElement
    {
        public override Type BehaviorType => typeof(UserNameTokenBehavior);

        protected override object CreateBehavior()
        {
            return new UserNameTokenBehavior();
        }
    }

    public class UserNameTokenBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new Inspector(endpoint.Behaviors.Find<ClientCredentials>()));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        private sealed class Inspector : IClientMessageInspector
        {
            private readonly ClientCredentials credentials;

            public Inspector(ClientCredentials credentials)
            {
                this.credentials = credentials;
            }

            public object BeforeSendRequest(ref Message request, System.ServiceModel.IClientChannel channel)
            {
                // With no ClientCredentials behaviour, or no user name set, this stub sends the
                // request without any security header. WCF's TransportWithMessageCredential
                // binding does not do that: it refuses to send and throws an
                // InvalidOperationException saying the username is not provided.
                if (credentials != null && credentials.UserName.UserName != null)
                {
                    request.Headers.Add(new UserNameTokenHeader(credentials.UserName.UserName, credentials.UserName.Password));
                }
                return null;
            }

            public void AfterReceiveReply(ref Message reply, object correlationState)
            {
            }
        }
    }

    public class UserNameTokenHeader : MessageHeader
    {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string PasswordText = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

        private readonly string userName;
        private readonly string password;

        public UserNameTokenHeader(string userName, string password)
        {
            this.userName = userName;
            this.password = password;
        }

        public override string Name => "Security";

        public override string Namespace => WsseNamespace;

        protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteStartElement("wsse", Name, Namespace);
        }

        /// <summary>
        /// Only the UsernameToken is written here. The Security header that WCF's
        /// TransportSecurityBindingElement writes also carries a wsu:Timestamp by default and is
        /// marked mustUnderstand. This header keeps MessageHeader's default MustUnderstand of
        /// false.
        /// </summary>
        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteStartElement("wsse", "UsernameToken", WsseNamespace);
            writer.WriteElementString("wsse", "Username", WsseNamespace, userName);
            writer.WriteStartElement("wsse", "Password", WsseNamespace);
            writer.WriteAttributeString("Type", PasswordText);
            writer.WriteString(password ?? string.Empty);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>Reads the user name and password of the request's UsernameToken; false when there is none.</summary>
        public static bool TryRead(MessageHeaders headers, out string userName, out string password)
        {
            userName = password = null;
            int index = headers.FindHeader("Security", WsseNamespace);
            if (index < 0)
            {
                return false;
            }
            var doc = new XmlDocument();
            using (XmlDictionaryReader reader = headers.GetReaderAtHeader(index))
            {
                doc.Load(reader);
            }
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("wsse", WsseNamespace);
            XmlNode user = doc.SelectSingleNode("//wsse:UsernameToken/wsse:Username", ns);
            XmlNode pass = doc.SelectSingleNode("//wsse:UsernameToken/wsse:Password", ns);
            if (user == null)
            {
                return false;
            }
            userName = user.InnerText;
            password = pass == null ? string.Empty : pass.InnerText;
            return true;
        }
    }
}
