/*
 * Supplies the setup wizard with its services bundle: the ordered wizard pages, one package with
 * two features, the processes that depend on it, the display name and image, and the install mode.
 * Initialize must run before the page sequence or DetectCompleted is used, because both read the
 * stored bootstrapper and do not check it for null. DetectCompleted sets the mode to Modify when
 * the package is already on the machine and to Install otherwise. The static install checks and
 * template-location methods return fixed values.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Dorlevel.Common.Setup;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using Dorlevel.Common.Setup.UI.Pages;
using Dorlevel.Services.Setup.BA.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Dorlevel.Services.Setup.BA
{
    public class DorlevelServicesSetupBundle : ISetupBundle
    {
        private Dictionary<string, FeatureItem> _features;
        private NBootstrapperApplication _bootstrapper;

        public DorlevelServicesSetupBundle()
        {
            _features = new Dictionary<string, FeatureItem>();
        }
        #region ISetupBundle Members

        public void Initialize(NBootstrapperApplication bootstrapper)
        {
            _bootstrapper = bootstrapper;
        }

        public bool RequiresSsoWebLogin()
        {
            return false;
        }

        /// <summary>
        /// An iterator, so no page or view model exists until a caller enumerates it. Each new
        /// enumeration builds fresh instances in this order. Bootstrapper variables such as
        /// FileSize and the port texts are read at enumeration time, not when Initialize runs.
        /// </summary>
        public IEnumerable<WizardPageBase> GetSetupPages()
        {
            yield return new WelcomePage(new WelcomePageViewModel(_bootstrapper));
            yield return new UpgradePage(new UpgradeViewModel(_bootstrapper));
            yield return new InstallationModePage(new InstallationModeViewModel(_bootstrapper));
            yield return new FeatureModePage(new FeatureModeCustomViewModel(_bootstrapper));
            yield return new FeatureSelectionPage(new FeatureSelectionViewModel(_bootstrapper));

            yield return new SsoConfigurationPage(new SsoConfigurationCustomViewModel(_bootstrapper));

            yield return new ConnectionStringPage(new ConnectionStringViewModel(_bootstrapper));
            yield return new DocumentSettingsPage(new DocumentSettingsViewModel(_bootstrapper, _bootstrapper.GetStringVariable("FileSize")));

            // The four port captions come from bootstrapper string variables in the order NTF,
            // document, report, log. The last constructor argument is passed as null.
            yield return new ServicePortSelectPage(new ServicePortSelectPageViewModel(_bootstrapper, _bootstrapper.GetStringVariable("NTFPortText"), _bootstrapper.GetStringVariable("DocumentPortText"), _bootstrapper.GetStringVariable("ReportPortText"),_bootstrapper.GetStringVariable("LogPortText"), null));
            yield return new InstallConfirmationPage(new InstallConfirmationViewModel(_bootstrapper));
            yield return new InstallationProgressPage(new InstallationProgressViewModel(_bootstrapper));
            yield return new FinishPage(new FinishPageViewModel(_bootstrapper));
        }

        public string GetPackageName()
        {
            return "VALMEZO MERKEZİ YÖNETİMİ";
        }

        /// <summary>
        /// Returns exactly one required package, requested Present. Its Id must match the PackageId
        /// of each feature below and the lookup in DetectCompleted.
        /// </summary>
        public IEnumerable<PackageItem> GetPackages()
        {
            yield return new PackageItem
            {
                Id = "DorlevelServicesSetup",
                Required = true,
                RequestState = InstallState.Present
            };
        }

        /// <summary>
        /// Both features belong to the single package and are requested Present, so both are
        /// installed by default.
        /// </summary>
        public IEnumerable<FeatureItem> GetFeatures()
        {
            yield return new FeatureItem()
            {
                Id = "reportServiceFeature",
                PackageId = "DorlevelServicesSetup",
                RequestState = InstallState.Present
            };
            yield return new FeatureItem()
            {
                Id = "reportDesignerFeature",
                PackageId = "DorlevelServicesSetup",
                RequestState = InstallState.Present
            };
        }

        public IEnumerable<IPrerequisite> GetPrerequisites()
        {
            // The sequence has one element, and that element is null, so code that enumerates it
            // receives a null entry rather than an empty sequence.
            yield return null; 
        }

        /// <summary>
        /// Process names, given without the .exe extension.
        /// </summary>
        public IEnumerable<String> GetDependentExecutables()
        {
            yield return "devenv";
            yield return "VWDExpress";
        }
        /// <summary>
        /// These checks return constants. Only IsVisualStudio2013Installed reports true, and every
        /// template-location method below returns an empty string.
        /// </summary>
        public static bool IsVisualStudio2013Installed()
        {
            return true;
        }

        public static bool IsVisualStudio2012Installed()
        {
            return false;
        }

        public static bool IsVWD2013Installed()
        {
            return false;
        }

        public static bool IsVWD2012Installed()
        {
            return false;
        }

        public static string GetVs2013ProjectTemplatesLocation()
        {
            return string.Empty;
        }

        public static string GetVs2013ItemTemplatesLocation()
        {
            return string.Empty;
        }

        public static string GetVs2012ProjectTemplatesLocation()
        {
            return string.Empty;
        }

        public static string GetVs2012ItemTemplatesLocation()
        {
            return string.Empty;
        }

        public static string GetWde2013ProjectTemplatesLocation()
        {
            return string.Empty;
        }

        public static string GetWde2013ItemTemplatesLocation()
        {
            return string.Empty;
        }

        public static string GetWde2012ProjectTemplatesLocation()
        {
            return string.Empty;
        }

        public static string GetWde2012ItemTemplatesLocation()
        {
            return string.Empty;
        }
        #endregion

        public bool RequireRestart()
        {
            return false;
        }

        public string GetApplicationImageUri()
        {
            // A WPF pack URI that resolves NDF.png from the Resources folder compiled into this
            // assembly.
            return "pack://application:,,,/Dorlevel.Services.Setup.BA;component/Resources/NDF.png";
        }

        public void DetectCompleted()
        {
            // SingleOrDefault returns null when no package has this Id and throws if more than one
            // does. For example, a present package with InstalledInsystem true gives Modify, while
            // a missing package or a false flag gives Install.
            if (_bootstrapper.Packages.Where(p => p.Id == "DorlevelServicesSetup").SingleOrDefault()!=null && _bootstrapper.Packages.Where(p => p.Id == "DorlevelServicesSetup").SingleOrDefault().InstalledInsystem)
                _bootstrapper.InstallMode = InstallMode.Modify;
            else
                _bootstrapper.InstallMode = InstallMode.Install;
        }

        public void PlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
        }
    }
}
