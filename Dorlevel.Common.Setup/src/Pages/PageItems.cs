/*
 * Holds the database server choice and two small view models of setup, a running program and a
 * found SSO service, whose values are set once in their constructors and not changed after.
 */
using Dorlevel.Common.Setup.Burn;
using Microsoft.Practices.Prism.ViewModel;

namespace Dorlevel.Common.Setup.UI.Pages
{
    /// <summary>
    /// The members take the implicit values 0 and 1 in declaration order, so reordering them
    /// changes any stored number.
    /// </summary>
    public enum DatabaseServerType
    {
        MsSqlServer,
        Oracle
    }

    /// <summary>A running program that must be closed before setup goes on.</summary>
    public class ApplicationItemViewModel : WizardViewModelBase
    {
        /// <summary>
        /// The base gets the bootstrapper and builds the Next, Cancel and Loaded commands; nothing
        /// is overridden, so this page is shown in every mode.
        /// </summary>
        public ApplicationItemViewModel(NBootstrapperApplication bootstrapper, string executable, string title)
            : base(bootstrapper)
        {
            Executable = executable;
            Title = title;
        }

        public string Executable { get; private set; }
        public string Title { get; private set; }
    }

    /// <summary>An SSO service found on the network ("host:port/path").</summary>
    public class SsoConfigurationItemViewModel : NotificationObject
    {
        public SsoConfigurationItemViewModel(string serviceAddress)
        {
            ServiceAddress = serviceAddress;
        }

        public string ServiceAddress { get; private set; }
    }
}
