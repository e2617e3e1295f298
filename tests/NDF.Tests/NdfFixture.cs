/*
 * Starts an SSO host and the NDF management host over net.tcp on loopback ports picked at run
 * time, both backed by files in a new temp folder, and points NdfClient at the management host.
 * The SSO host is opened first because NdfServiceHost.Open is given its address. NdfClient.Address
 * is a static value that NdfClient returns from GetEndPointAddress. Tests reach operations through
 * Client or Call and build upload packages with Package. Dispose closes the hosts and deletes the
 * folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Services.SsoService;
using NDF.ManagementService;
using NDF.Service.Contracts.Proxy;
using NDF.Service.Contracts.Services;
using Xunit;

namespace NDF.Tests
{
    /// <summary>
    /// The SSO stand-in (admin 1, user 2, other 3) and the NDF management stand-in on free local ports,
    /// with the client's settings (NdfManagementServiceAddr, SsoServiceAddr) pointing at them.
    /// </summary>
    public class NdfFixture : IDisposable
    {
        private readonly ServiceHost _sso, _ndf;
        public readonly string Dir, DeployFolder;

        public NdfFixture()
        {
            // A GUID in the folder name keeps each fixture's files apart. The folder holds the
            // user file, the SSO settings, the NDF database and the deploy folder.
            Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ndf-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            // Each address gets its own FreePort call, so each host has a port of its own.
            string ssoAddress = "net.tcp://127.0.0.1:" + FreePort() + "/DorlevelSsoService", ndfAddress = "net.tcp://127.0.0.1:" + FreePort() + "/NDFManagementService";
            // The user file is written before SsoStore is built from its path.
            File.WriteAllText(Path.Combine(Dir, "users.json"), "[{\"Id\":1,\"Username\":\"admin\",\"Password\":\"admin\",\"NameSurname\":\"Admin\",\"IsAdmin\":true,\"IsEnabled\":true}," +
                "{\"Id\":2,\"Username\":\"user\",\"Password\":\"user\",\"NameSurname\":\"Deneme\",\"IsAdmin\":false,\"IsEnabled\":true}," +
                "{\"Id\":3,\"Username\":\"other\",\"Password\":\"other\",\"NameSurname\":\"Other\",\"IsAdmin\":false,\"IsEnabled\":true}]");
            _sso = new ServiceHost(new SsoServiceImpl(new SsoStore(Path.Combine(Dir, "users.json"), Path.Combine(Dir, "appsettings.json")), ssoAddress), new Uri(ssoAddress));
            _sso.AddServiceEndpoint(typeof(ISsoServiceImpl), NWcfServiceUtils.InitNetTCPBinding(), "");
            _sso.Open();

            DeployFolder = Path.Combine(Dir, "projects");
            // DeployFolder sits under Dir, so the recursive delete in Dispose removes deployed
            // projects too.
            _ndf = NdfServiceHost.Open(new NdfStore(Path.Combine(Dir, "ndf.db"), DeployFolder), ndfAddress, ssoAddress);

            // This is set only after the management host is open.
            NdfClient.Address = ndfAddress;
        }

        public NdfClient Client
        {
            get { return NdfClient.Instance(); }
        }

        /// <summary>The operations that the client has no wrapper for, called through its channel.</summary>
        public T Call<T>(Func<INDFManagementService, T> operation)
        {
            return NdfClient.Instance().Run(operation);
        }

        /// <summary>A zip package as a published NDF project holds it (under a folder, as a publish output).</summary>
        public static Stream Package(string name, string templateType, params string[] pages)
        {
            var stream = new MemoryStream();
            // leaveOpen is true, so disposing the archive finishes the zip without closing the
            // MemoryStream that is returned.
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                // A null templateType leaves package.xml out of the package, while page.xml is
                // always written.
                if (templateType != null)
                    Write(zip, "site/_NDF/package.xml", "<?xml version=\"1.0\" encoding=\"utf-16\"?><ProjectInfo><Guid>" + Guid.NewGuid() + "</Guid><ProjectName>" + name +
                        "</ProjectName><TemplateType>" + templateType + "</TemplateType><Enable32bit>false</Enable32bit></ProjectInfo>");
                Write(zip, "site/_NDF/page.xml", "<lookupList xmlns=\"http://www.dorlevel.com.tr/NDF/\">" + string.Concat(pages.Select(p => "<pages>" + p + "</pages>")) + "</lookupList>");
                // Each page is stored under site/ with its own name as its content. For example,
                // Package("Shop", "B2E", "a.aspx") yields site/_NDF/package.xml,
                // site/_NDF/page.xml and site/a.aspx.
                foreach (var page in pages) Write(zip, "site/" + page, page);
            }
            // The stream is rewound so the caller reads the zip from its first byte.
            stream.Position = 0;
            return stream;
        }

        private static void Write(ZipArchive zip, string entry, string text)
        {
            // Disposing the writer flushes the text and closes the entry stream, which Create mode
            // needs before the next entry is opened.
            using (var writer = new StreamWriter(zip.CreateEntry(entry).Open())) writer.Write(text);
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port. The listener stops right after the
            // port is read, so a host can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // The NDF host, which was given the SSO address, closes before the SSO host. The
            // folder is deleted only after both hosts are closed.
            _ndf.Close();
            _sso.Close();
            Directory.Delete(Dir, true);
        }

    }

    /// <summary>
    /// The 026 client (ManagementServiceConnect) at the stand-in's address: the address setting can't
    /// be set from a test under Mono's xunit runner, whose configuration is the runner's.
    /// </summary>
    public class NdfClient : ManagementServiceConnect<NdfClient>
    {
        public static string Address;

        protected override string GetEndPointAddress()
        {
            return Address;
        }

        public T Run<T>(Func<INDFManagementService, T> operation)
        {
            var result = default(T);
            // Call takes a delegate whose value it does not return, so the lambda stores the
            // operation's result in a captured local. result stays default(T) if the operation
            // never runs.
            Call(proxy => result = operation(proxy), null);
            return result;
        }
    }

    /// <summary>
    /// Test classes marked [Collection("ndf")] share one NdfFixture, so the hosts start once for
    /// all of them and their tests do not run in parallel.
    /// </summary>
    [CollectionDefinition("ndf")]
    public class NdfCollection : ICollectionFixture<NdfFixture>
    {
    }
}
