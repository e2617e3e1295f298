/*
 * Drives a WiX Burn bundle install, either through a WPF wizard or silently when a related
 * upgrading bundle uninstalls this one. Run loads a custom ISetupBundle named by a bundle
 * variable, builds package and feature trees from the bundle data, wires the engine events, then
 * starts detection and blocks until DetectComplete signals. The detect handlers record what is
 * present and whether a newer or older bundle exists. ChangeInstallStates then merges the
 * ISetupBundle's requested states into those detected items. The plan handlers turn the merged
 * states plus InstallMode and FeatureMode into package and feature requests; in silent mode, plan
 * completion leads to apply and then to quit.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Dorlevel.Common.Setup.Contracts;
using Dorlevel.Common.Setup.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;

namespace Dorlevel.Common.Setup.Burn
{
    public class NBootstrapperApplication : BootstrapperApplication
    {
        ISetupBundle _bundle;
        /// <summary>
        /// Items from BootstrapperApplicationData, linked into package-to-feature-to-child trees by
        /// Initialize; detect events write their states here and the UI reads them through Features
        /// and Packages.
        /// </summary>
        List<FeatureItem> _detectedFeatures;
        List<PackageItem> _detectedPackages;
        /// <summary>
        /// The ISetupBundle's own package and feature lists; ChangeInstallStates copies their
        /// RequestState and Required values onto the matching detected items.
        /// </summary>
        IEnumerable<PackageItem> _packages;
        IEnumerable<FeatureItem> _features;
        /// <summary>
        /// Blocks Run until DetectComplete finishes, because Burn raises the detect events on its
        /// own thread after Detect returns.
        /// </summary>
        AutoResetEvent _waitForDetect;
        public static System.Windows.Threading.Dispatcher Dispatcher { get; set; }

        public ISetupBundle Bundle
        {
            get
            {
                return _bundle;
            }
        }

        public FeatureItem[] Features
        {
            get
            {
                // ToArray gives the caller a new array, so the list cannot be changed through it,
                // but the items themselves are shared.
                return _detectedFeatures.ToArray();
            }
        }

        public PackageItem[] Packages
        {
            get
            {
                return _detectedPackages.ToArray();
            }
        }

        public bool Downgrade { get; private set; }
        public bool Upgrade { get; private set; }
        public InstallMode InstallMode { get; set; }
        public FeatureMode FeatureMode { get; set; }
        public VersionMode VersionMode { get; set; }
        public bool Installing { get; set; }
        public bool Completes { get; set; }
        public bool Cancelled { get; set; }
        public bool Succeeded { get; set; }
        public bool IsSilent { get; private set; }

        protected override void Run()
        {
            // Constructing a WPF Application registers the pack URI scheme so XAML resources can
            // load; this is skipped when the scheme is already known.
            if (!UriParser.IsKnownScheme("pack"))
            {
                var app = new System.Windows.Application();
            }

            // Stores the dispatcher of the thread that runs the wizard, so code on other threads
            // can reach it through this static property.
            NBootstrapperApplication.Dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            // Initialize must come before Detect because it subscribes the detect handlers, and
            // CheckArguments must too because DetectComplete reads IsSilent.
            this.Initialize();
            this.CheckArguments();
            _waitForDetect = new AutoResetEvent(false);

            this.Engine.Detect();
            _waitForDetect.WaitOne();

            if (!IsSilent)
            {
                // DetectRelatedBundle sets Downgrade when a newer version of this bundle is
                // already installed; the user is warned and the process exits with code 1.
                if (this.VersionMode == VersionMode.Downgrade)
                {
                    MessageBox.Show("Bu ürünün daha yeni bir versiyonu zaten yüklü durumdadır. Yine de eski versiyonu kurmak istiyorsanız yeni versiyonu kaldırmalısınız", "Uyarı", MessageBoxButton.OK, MessageBoxImage.Warning);
                    this.Engine.Quit(1);
                    return;
                }
            }

            if (!IsSilent)
            {
                var viewModel = new SetupWizardViewModel(this);
                var window = new SetupWizard(viewModel);
                window.Show();
                // Blocks until the dispatcher is shut down, which is when the wizard's work is
                // finished; only then does the engine quit with 0.
                System.Windows.Threading.Dispatcher.Run();
                this.Engine.Quit(0);
            }
            else
            {
                // DetectComplete has already forced Uninstall in silent mode. Planning continues
                // in PlanComplete, then Apply, then ApplyComplete.
                if (this.InstallMode == InstallMode.Uninstall)
                    this.Engine.Plan(LaunchAction.Uninstall);
            }

        }

        private void CheckArguments()
        {
            // An uninstall launched with an Upgrade relation means a related upgrading bundle is
            // removing this one, so it runs with no UI.
            if (this.Command.Action == LaunchAction.Uninstall && this.Command.Relation == RelationType.Upgrade)
            {
                this.InstallMode = InstallMode.Uninstall;
                this.IsSilent = true;
            }
        }

        private void NBootstrapperApplication_DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            try
            {
                // Exceptions are caught here so that the Set in finally always runs; otherwise Run
                // would wait on the event forever.
                _waitForDetect.Reset();
                _bundle.DetectCompleted();
                // Runs after all detect events, so detected states are complete before the bundle
                // defaults are merged in.
                this.ChangeInstallStates();

                if (IsSilent)
                {
                    this.InstallMode = InstallMode.Uninstall;
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                _waitForDetect.Set();
            }
        }
        private void NBootstrapperApplication_DetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            // Other operations, such as None, leave VersionMode, Downgrade and Upgrade unchanged.
            if (e.Operation == RelatedOperation.Downgrade)
            {
                this.VersionMode = VersionMode.Downgrade;
                this.Downgrade = true;
            }
            else if (e.Operation == RelatedOperation.MajorUpgrade || e.Operation == RelatedOperation.MinorUpdate)
            {
                this.VersionMode = VersionMode.Upgrade;
                this.Upgrade = true;
            }
        }

        private void NBootstrapperApplication_DetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
        {
            var item = _detectedPackages.Where(p => p.Id == e.PackageId).SingleOrDefault();

            if (item != null)
            {
                // Any state other than Present counts as NotInstalled, and one present package is
                // enough to put the whole setup into Installed (maintenance) mode.
                item.RequestState = e.State == PackageState.Present ?
                    InstallState.Installed : InstallState.NotInstalled;

                if (item.RequestState == InstallState.Installed)
                {
                    this.InstallMode = InstallMode.Installed;
                    item.InstalledInsystem = true;
                }
            }
        }

        private void NBootstrapperApplication_DetectMsiFeature(object sender, DetectMsiFeatureEventArgs e)
        {
            // Both the feature and its package must be known. Only Local counts as Installed, so
            // absent and advertised features count as NotInstalled. Duplicate ids would make
            // SingleOrDefault throw.
            var feature = _detectedFeatures.Where(f => f.Id == e.FeatureId && f.PackageId == e.PackageId).SingleOrDefault();
            var package = _detectedPackages.Where(p => p.Id == e.PackageId).SingleOrDefault();

            if (feature != null && package != null)
            {
                feature.RequestState = e.State == FeatureState.Local ? InstallState.Installed : InstallState.NotInstalled;
            }
        }

        private void NBootstrapperApplication_PlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            // Packages not in the bundle data are left at the engine's default request.
            var package = Packages.Where(p => p.Id == e.PackageId).SingleOrDefault();
            if (package != null)
            {
                if (InstallMode == InstallMode.Uninstall)
                {
                    e.State = RequestState.Absent;
                }
                else
                {
                    // Complete mode requests every known package whatever the user selected.
                    if (FeatureMode == FeatureMode.Complete)
                    {
                        e.State = RequestState.Present;
                        return;
                    }
                    e.State = package.RequestState == InstallState.Installed ?
                        RequestState.Present : RequestState.Absent;
                }
            }
        }


        private void NBootstrapperApplication_PlanMsiFeature(object sender, PlanMsiFeatureEventArgs e)
        {
            // Uninstall removes every feature, including ones missing from the bundle data.
            if (InstallMode == InstallMode.Uninstall)
            {
                e.State = FeatureState.Absent;
            }
            else
            {
                var feature = this._detectedFeatures.Where(f => f.Id == e.FeatureId && f.PackageId == e.PackageId).SingleOrDefault();
                if (feature != null)
                {
                    if (FeatureMode == FeatureMode.Complete)
                    {
                        e.State = FeatureState.Local;
                        return;
                    }
                    // Single throws if the feature's package is not among the detected packages.
                    var package = this.Packages.Where(p => p.Id == feature.PackageId).Single();

                    if (package.RequestState != InstallState.Installed)
                    {
                        e.State = FeatureState.Absent;
                    }
                    else
                    {
                        // A feature is also kept when any direct child is selected, so a selected
                        // child keeps its parent installed. For example, if the parent is not
                        // selected but one child is Installed, the parent is planned Local.
                        // Grandchildren are not checked.
                        e.State = (feature.RequestState == InstallState.Installed
                            || _detectedFeatures.Where(f => f.ParentId == feature.Id && f.RequestState == InstallState.Installed).Count() > 0)
                             ? FeatureState.Local : FeatureState.Absent;
                    }
                }
            }
        }


        private void NBootstrapperApplication_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            // Status is an HRESULT, where a negative value means planning failed. In that case
            // nothing is applied and the engine quits with that status, as ApplyComplete would.
            if (IsSilent && e.Status >= 0)
            {
                this.Engine.Apply(IntPtr.Zero);
            }
            else if (IsSilent)
            {
                this.Engine.Quit(e.Status);
            }
        }

        private void NBootstrapperApplication_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            if (IsSilent)
            {
                // The apply status (HRESULT) becomes the process exit code that the upgrading
                // bundle receives.
                this.Engine.Quit(e.Status);
            }
        }

        void Initialize()
        {
            // Starts true; ExecutePackageComplete clears it when any package fails.
            this.Succeeded = true;

            _bundle = GetSetupBundle();
            _bundle.Initialize(this);
            _packages = _bundle.GetPackages();
            _features = _bundle.GetFeatures();

            _detectedFeatures = new List<FeatureItem>(BootstrapperApplicationData.GetFeatures());
            _detectedFeatures.ForEach(f =>
            {
                // Attaches each feature's direct children. The blank-ParentId check stops root
                // features from becoming children of a feature whose Id is blank.
                _detectedFeatures.Where(child => child.ParentId == f.Id && !String.IsNullOrWhiteSpace(child.ParentId)).ToList().ForEach(child => f.AddSubItem(child));
            });

            _detectedPackages = new List<PackageItem>(BootstrapperApplicationData.GetPackages());
            _detectedPackages.ForEach(p =>
            {
                // Only root features (blank ParentId) hang directly under their package; nested
                // ones are reached through their parent.
                _detectedFeatures.Where(f => f.PackageId == p.Id && String.IsNullOrWhiteSpace(f.ParentId)).ToList().ForEach(f => p.AddSubItem(f));
            });

            this.DetectMsiFeature += new EventHandler<DetectMsiFeatureEventArgs>(NBootstrapperApplication_DetectMsiFeature);
            this.DetectPackageComplete += new EventHandler<DetectPackageCompleteEventArgs>(this.NBootstrapperApplication_DetectPackageComplete);
            this.PlanComplete += new EventHandler<PlanCompleteEventArgs>(NBootstrapperApplication_PlanComplete);
            this.PlanMsiFeature += new EventHandler<PlanMsiFeatureEventArgs>(NBootstrapperApplication_PlanMsiFeature);

            this.DetectRelatedBundle += new EventHandler<DetectRelatedBundleEventArgs>(NBootstrapperApplication_DetectRelatedBundle);
            this.DetectComplete += new EventHandler<DetectCompleteEventArgs>(NBootstrapperApplication_DetectComplete);
            this.ApplyComplete += new EventHandler<ApplyCompleteEventArgs>(NBootstrapperApplication_ApplyComplete);
            this.PlanPackageBegin += new EventHandler<PlanPackageBeginEventArgs>(NBootstrapperApplication_PlanPackageBegin);
            // Multicast handlers run in subscription order, so the bundle's handler runs after the
            // one above and can override its request.
            this.PlanPackageBegin += _bundle.PlanPackageBegin;
            this.ExecutePackageComplete += new EventHandler<ExecutePackageCompleteEventArgs>(NBootstrapperApplication_ExecutePackageComplete);
        }

        private void NBootstrapperApplication_ExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e)
        {
            if (e.Status < 0)
            {
                this.Succeeded = false;
            }
        }

        ISetupBundle GetSetupBundle()
        {
            if (!this.Engine.StringVariables.Contains("CustomSetupBundle"))
            {
                throw new Exception("CustomSetupBundle must be provided in Bundle file");
            }

            string bundleClass = this.Engine.StringVariables["CustomSetupBundle"];
            // Type.GetType needs an assembly-qualified name unless the type is in the calling
            // assembly or mscorlib, and CreateInstance needs a public parameterless constructor.
            Type type = Type.GetType(bundleClass);
            if (type == null)
            {
                throw new Exception(String.Format("Could not load CustomSetupBundle type '{0}'", bundleClass));
            }
            return (ISetupBundle)Activator.CreateInstance(type);
        }
        void ChangeInstallStates()
        {
            // An upgrade is treated as a fresh install even if DetectPackageComplete found
            // installed packages and set Installed.
            if (Upgrade)
            {
                InstallMode = InstallMode.Install;
            }

            if (InstallMode == InstallMode.None)
            {
                InstallMode = InstallMode.Install;
            }

            foreach (var package in _packages)
            {
                var item = _detectedPackages.Where(p => p.Id == package.Id).SingleOrDefault();
                // In Install mode the bundle's default applies only to packages not already on the
                // system. In Installed mode it applies only when the bundle marks the package
                // NotAvailable. Required is always copied.
                if ((InstallMode == InstallMode.Install && !item.InstalledInsystem) ||
                    (InstallMode == InstallMode.Installed && package.RequestState == InstallState.NotAvailable))
                {
                    item.RequestState = package.RequestState;
                }
                item.Required = package.Required;
            }

            foreach (var feature in _features)
            {
                var item = _detectedFeatures.Where(f => f.Id == feature.Id && f.PackageId == feature.PackageId).SingleOrDefault();
                // Same rule for features, except that Install mode checks the detected feature
                // state rather than InstalledInsystem, so features already Local keep their state.
                if ((InstallMode == InstallMode.Install && item.RequestState != InstallState.Installed) ||
                    (InstallMode == InstallMode.Installed && feature.RequestState == InstallState.NotAvailable))
                {
                    item.RequestState = feature.RequestState;
                }
                item.Required = feature.Required;
            }
        }


        public string GetStringVariable(string name)
        {
            // Returns null when the variable does not exist, instead of throwing.
            if (this.Engine.StringVariables.Contains(name))
            {
                return this.Engine.StringVariables[name];
            }
            return null;
        }

        public void SetStringVariable(string name, string value)
        {
            this.Engine.StringVariables[name] = value;
        }

        public void Cancel()
        {
            // Only sets the flag; nothing in this class reads it.
            this.Cancelled = true;
        }
    }
}
