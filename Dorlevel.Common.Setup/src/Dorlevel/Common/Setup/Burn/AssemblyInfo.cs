using Dorlevel.Common.Setup.Burn;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

// Burn's managed host (BootstrapperCore, configured by BootstrapperCore.config) starts the class named here.
[assembly: BootstrapperApplication(typeof(NBootstrapperApplication))]
