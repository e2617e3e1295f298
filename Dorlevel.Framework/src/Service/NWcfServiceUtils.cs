using System;
using System.Configuration;
using System.ServiceModel;
using System.Xml;

namespace Dorlevel.Framework.Service
{
    public static class NWcfServiceUtils
    {
        /// <summary>
        /// The address kept under key in the application settings (app.config / web.config), or
        /// null. An address given as "//host:port/path" (the product's settings style) is read as net.tcp.
        /// </summary>
        public static string GetEndpointAddress(string key)
        {
            if (string.IsNullOrEmpty(key)) return null;
            var value = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrWhiteSpace(value)) return null;
            value = value.Trim();
            return value.StartsWith("//", StringComparison.Ordinal) ? "net.tcp:" + value : value;
        }

        /// <summary>net.tcp without security (as Mono hosts it), with large message and reader quotas.</summary>
        public static NetTcpBinding InitNetTCPBinding()
        {
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(10),
                ReceiveTimeout = TimeSpan.FromMinutes(10)
            };
            binding.ReaderQuotas = new XmlDictionaryReaderQuotas
            {
                MaxStringContentLength = int.MaxValue,
                MaxArrayLength = int.MaxValue,
                MaxBytesPerRead = int.MaxValue,
                MaxDepth = 64,
                MaxNameTableCharCount = int.MaxValue
            };
            return binding;
        }

        /// <summary>basicHttp with large quotas, for http:// addresses.</summary>
        public static BasicHttpBinding InitBasicHttpBinding()
        {
            return new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue
            };
        }
    }
}
