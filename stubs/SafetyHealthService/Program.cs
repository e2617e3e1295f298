// Stand-in for the safety system's HrIntegrationService host: serves the operations 027 calls over
// basicHttp on 127.0.0.1 (port from App.config or the first argument) until Enter is pressed or the
// process is stopped.
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace SafetyHealthService
{
    public static class Program
    {
        public const string Path = "/HrIntegrationService/HrIntegrationService.svc";

        /// <summary>Opens the host on 127.0.0.1:port with the store in dataFile; callers must sign in as userName/password.</summary>
        public static ServiceHost Start(int port, string dataFile, string userName, string password)
        {
            RecordStore.Instance = new RecordStore(dataFile);
            HrIntegrationServiceStandIn.UserName = userName;
            HrIntegrationServiceStandIn.Password = password;
            var host = new ServiceHost(typeof(HrIntegrationServiceStandIn));
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            host.AddServiceEndpoint(typeof(IHrIntegrationServiceHost), binding, new Uri("http://127.0.0.1:" + port + Path));
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"]);
            var dataFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFile"]);
            var host = Start(port, dataFile, ConfigurationManager.AppSettings["UserName"], ConfigurationManager.AppSettings["Password"]);
            Console.WriteLine("Safety system stand-in listening on http://127.0.0.1:" + port + Path);
            if (Console.IsInputRedirected)
                Thread.Sleep(Timeout.Infinite);
            Console.ReadLine();
            host.Close();
        }
    }
}
