// Stand-in for the prescription web service: hosts ReceteService over basicHttp at the configured address
// until Enter is pressed (or, with no console input, until the process is stopped).
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;

namespace MedulaService
{
    public static class Program
    {
        public static ServiceHost Start(string address, ReceteService service)
        {
            var host = new ServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(typeof(ISaglikTesisiReceteIslemleri), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["ServiceAddress"];
            ServiceHost host = Start(address, new ReceteService());
            Console.WriteLine("Reçete servisi dinliyor: " + address);
            if (Console.IsInputRedirected)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            Console.ReadLine();
            host.Close();
        }
    }
}
