using System.Collections.Generic;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.UI.Pages;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Dorlevel.Common.Setup.Contracts
{
    /// <summary>
    /// What a product's bundle gives the common bootstrapper: the wizard pages in order, the packages and
    /// features with their default states, prerequisites, programs to close, and its detection hooks. The
    /// bundle's class is named by the Burn variable CustomSetupBundle.
    /// </summary>
    public interface ISetupBundle
    {
        void Initialize(NBootstrapperApplication bootstrapper);
        bool RequiresSsoWebLogin();
        IEnumerable<WizardPageBase> GetSetupPages();
        string GetPackageName();
        IEnumerable<PackageItem> GetPackages();
        IEnumerable<FeatureItem> GetFeatures();
        IEnumerable<IPrerequisite> GetPrerequisites();
        /// <summary>Process names (no path or extension) that must not run during setup.</summary>
        IEnumerable<string> GetDependentExecutables();
        bool RequireRestart();
        string GetApplicationImageUri();
        /// <summary>Runs when detection has finished, before the bundle defaults are merged.</summary>
        void DetectCompleted();
        void PlanPackageBegin(object sender, PlanPackageBeginEventArgs e);
    }

    /// <summary>A check that the machine has what the product needs.</summary>
    public interface IPrerequisite
    {
        string DisplayName { get; }
        string Description { get; }
        PrerequisiteState State { get; }
        bool IsRequired { get; }
        /// <summary>Runs the check and sets State.</summary>
        void Evaluate();
    }

    /// <summary>A page of the setup wizard; its DataContext is the page's view model.</summary>
    public interface IWizardPage
    {
        object DataContext { get; }
    }
}
