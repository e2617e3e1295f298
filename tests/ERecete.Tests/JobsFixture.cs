using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Linq;
using MedulaService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ERecete.Tests
{
    /// <summary>
    /// One test's world: a fresh database folder, the prescription service stand-in on this machine, and an
    /// application domain with the programs' settings in which the jobs run.
    /// </summary>
    public sealed class World : IDisposable
    {
        public const string Doctor = "11111111110";
        public const string Password = "medula123";
        private readonly AppDomain domain;
        private readonly ServiceHost host;

        public World()
        {
            // The service and the jobs' clients share this process's thread pool.
            System.Threading.ThreadPool.SetMinThreads(32, 32);
            string bin = Path.GetDirectoryName(typeof(World).Assembly.Location);
            DataDir = Path.Combine(Path.GetTempPath(), "erecete-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("SQLSERVER_DATA_DIR", DataDir);
            Service = new ReceteService(Doctor + ":" + Password + ",55555555550:" + Password);
            host = MedulaService.Program.Start("http://127.0.0.1:18732/medula/saglikTesisiReceteIslemleriWS", Service);
            domain = AppDomain.CreateDomain("jobs", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "ERecete.Tests.dll.config") });
            Jobs = (Jobs)domain.CreateInstanceAndUnwrap(typeof(Jobs).Assembly.FullName, typeof(Jobs).FullName);
        }

        public string DataDir { get; }

        public ReceteService Service { get; }

        public Jobs Jobs { get; }

        /// <summary>Logs in as the seed's doctor and opens the form (the start creates and seeds the database).</summary>
        public Jobs Open(bool licenceLoaded = true, bool latin1 = false, long doctor = 11111111110, string pin = "123456")
        {
            Jobs.Login(doctor, Password, pin, latin1, licenceLoaded);
            Jobs.Open();
            return Jobs;
        }

        public List<string[]> Query(string sql)
        {
            return Jobs.Query(sql).ToList();
        }

        public void Execute(string sql)
        {
            Jobs.Execute(sql);
        }

        public void Dispose()
        {
            AppDomain.Unload(domain);
            host.Close();
            Directory.Delete(DataDir, true);
        }
    }
}
