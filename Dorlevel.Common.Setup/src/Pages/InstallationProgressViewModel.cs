/*
 * Runs the engine's plan and apply steps for the mode chosen earlier, and turns engine callbacks
 * into bindable progress values. Showing the page plans the action, and a successful PlanComplete
 * starts Apply. ApplyComplete, or a failed plan, records the outcome on the shared Bootstrapper
 * and advances the wizard through the Dispatcher. Cache and execute callbacks each update a 0–100
 * share under a lock on the view model, and Progress is the mean of the two. Apart from
 * CacheAcquireComplete, the progress and package callbacks answer Cancel once
 * Bootstrapper.Cancelled is set, which asks the engine to stop.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using System;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Dorlevel.Common.Setup.UI.Pages
{
    /// <summary>
    /// Drives the progress page: plans the chosen action when shown, applies it when planning
    /// succeeds, and reports overall and per-package progress from engine callbacks.
    /// </summary>
    public class InstallationProgressViewModel : WizardViewModelBase
    {
        #region Private Members

        /// <summary>
        /// Each share runs from 0 to 100, and Progress is always their integer mean, so cache and
        /// execute each fill half of the overall bar.
        /// </summary>
        private int _cacheProgress;
        private int _executeProgress;
        private int _progress;

        private int _packageProgress;
        private string _packageName;
        private string _packageMessage;
        private string _acquiringText;
        private string _applyingText;

        #endregion

        /// <summary>
        /// This must be set before planning finishes, because PlanComplete and ApplyComplete
        /// marshal through it with Invoke. Invoke blocks the calling thread until the dispatcher
        /// thread has run the delegate.
        /// </summary>
        public System.Windows.Threading.Dispatcher Dispatcher { get; set; }

        #region Public Members
        public int PackageProgress
        {
            get { return this._packageProgress; }
            set
            {
                this._packageProgress = value;
                this.RaisePropertyChanged(() => PackageProgress);
            }
        }
        public int Progress
        {
            get { return this._progress; }
            set
            {
                this._progress = value;
                this.RaisePropertyChanged(() => Progress);
            }
        }
        public string PackageName
        {
            get { return this._packageName; }
            set
            {
                this._packageName = value;
                this.RaisePropertyChanged(() => PackageName);
            }
        }
        public string PackageMessage
        {
            get { return this._packageMessage; }
            set
            {
                this._packageMessage = value;
                this.RaisePropertyChanged(() => PackageMessage);
            }
        }
        public string AcquiringText
        {
            get { return this._acquiringText; }
            set
            {
                this._acquiringText = value;
                this.RaisePropertyChanged(() => AcquiringText);
            }
        }
        public string ApplyingText
        {
            get { return this._applyingText; }
            set
            {
                this._applyingText = value;
                this.RaisePropertyChanged(() => ApplyingText);
            }
        }
        #endregion

        public InstallationProgressViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
            // The handlers are attached once here and this class never detaches them, so each
            // engine event reaches this view model for as long as the bootstrapper holds it.
            Bootstrapper = bootstrapper;
            Bootstrapper.CacheAcquireProgress += new EventHandler<CacheAcquireProgressEventArgs>(OnCacheAcquireProgress);
            Bootstrapper.CacheAcquireComplete += new EventHandler<CacheAcquireCompleteEventArgs>(CacheAcquireComplete);
            Bootstrapper.ExecutePackageBegin += new EventHandler<ExecutePackageBeginEventArgs>(ExecutePackageBegin);
            Bootstrapper.ExecutePackageComplete += new EventHandler<ExecutePackageCompleteEventArgs>(ExecutePackageComplete);
            Bootstrapper.ExecuteMsiMessage += new EventHandler<ExecuteMsiMessageEventArgs>(ExecuteMsiMessage);
            Bootstrapper.ExecuteProgress += new EventHandler<ExecuteProgressEventArgs>(OnExecuteProgress);
            Bootstrapper.Progress += new EventHandler<ProgressEventArgs>(OnProgress);
            Bootstrapper.ApplyComplete += new EventHandler<ApplyCompleteEventArgs>(Bootstrapper_ApplyComplete);
            Bootstrapper.PlanComplete += new EventHandler<PlanCompleteEventArgs>(Bootstrapper_PlanComplete);
            InitializeStrings();
        }

        private void InitializeStrings()
        {
            AcquiringText = "Kurulum paketleri";
            ApplyingText = "Paket kuruluyor";
        }

        /// <summary>
        /// Apply runs only after planning finishes, so Plan and Apply are never issued together;
        /// the window handle parents any elevation prompt. A failed plan (negative HRESULT) is not
        /// applied: the run ends there as failed and the wizard moves on, as ApplyComplete does.
        /// </summary>
        private void Bootstrapper_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            if (e.Status < 0)
            {
                Dispatcher.Invoke(() => {
                    Bootstrapper.Completes = true;
                    Bootstrapper.Succeeded = false;
                    Next();
                });
                return;
            }
            // Installing is set just before Apply and cleared in ApplyComplete, so it brackets the
            // apply phase.
            Bootstrapper.Installing = true;
            Bootstrapper.Engine.Apply(ParentForm.MainWindowHandle);
        }


        #region Overrides

        /// <summary>
        /// Install, Modify, Repair and Uninstall map one to one onto launch actions. Any other
        /// mode, such as Installed, plans nothing, so no PlanComplete follows and Apply never
        /// starts.
        /// </summary>
        public override void PageSelected()
        {
            if (Bootstrapper.InstallMode == InstallMode.Install)
                Bootstrapper.Engine.Plan(LaunchAction.Install);
            else if (Bootstrapper.InstallMode == InstallMode.Modify)
                Bootstrapper.Engine.Plan(LaunchAction.Modify);
            else if (Bootstrapper.InstallMode == InstallMode.Repair)
                Bootstrapper.Engine.Plan(LaunchAction.Repair);
            else if (Bootstrapper.InstallMode == InstallMode.Uninstall)
                Bootstrapper.Engine.Plan(LaunchAction.Uninstall);
        }

        #endregion

        #region Private Methods

        private void OnCacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e)
        {
            // lock(this) serializes these handlers, which all read and write the shared progress
            // fields.
            lock (this)
            {
                // The overall percentage is divided by the package count using integer division.
                // For example, 60 with 3 packages gives 20, and with execute still at 0, Progress
                // becomes (20 + 0) / 2 = 10.
                _cacheProgress = (int)e.OverallPercentage / Bootstrapper.Engine.PackageCount;
                Progress = (int)(_cacheProgress + _executeProgress) / 2;
                e.Result = Bootstrapper.Cancelled ? Result.Cancel : Result.Ok;
            }
        }

        private void CacheAcquireComplete(object sender, CacheAcquireCompleteEventArgs e)
        {
            lock (this)
            {
                // Caching counts as complete whatever percentage was last reported. With execute
                // at 40, Progress jumps to (100 + 40) / 2 = 70.
                _cacheProgress = 100;
                Progress = (int)(_cacheProgress + _executeProgress) / 2;
            }
        }

        private void ExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
        {
            lock (this)
            {
                // The whole list is scanned without breaking early, so the last package whose Id
                // matches sets the name. If nothing matches, the previous name stays on screen.
                foreach (PackageItem packageInfo in Bootstrapper.Packages)
                {
                    if (packageInfo.Id == e.PackageId)
                    {
                        PackageName = packageInfo.DisplayName;
                    }
                }

                // Only Cancel is ever written here; otherwise the result the engine supplied is
                // left unchanged.
                if (Bootstrapper.Cancelled)
                {
                    e.Result = Result.Cancel;
                }
            }
        }

        private void ExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e)
        {
            lock (this)
            {
                if (Bootstrapper.Cancelled)
                {
                    e.Result = Result.Cancel;
                }
            }
        }

        private void ExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
        {
            lock (this)
            {
                if (e.MessageType == InstallMessage.ActionData)
                {
                    // ActionData text is split on colons and needs at least four fields. The
                    // fourth field is split on dots, and its second piece becomes the message if
                    // it is not blank. For example, a:b:c:d.e yields e.
                    string[] parts = e.Message.Split(':');
                    if (parts.Length > 3)
                    {
                        string[] parts1 = parts[3].Split('.');
                        if (parts1.Length > 1 && !String.IsNullOrWhiteSpace(parts1[1]))
                            PackageMessage = parts1[1];
                    }
                }
                // This reply is set for every message type, not only for ActionData.
                e.Result = Bootstrapper.Cancelled ? Result.Cancel : Result.Ok;
            }
        }

        private void OnExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            lock (this)
            {
                // OverallPercentage drives the execute half of Progress, while ProgressPercentage
                // is the current package's own value and feeds only PackageProgress.
                _executeProgress = (int)e.OverallPercentage;
                Progress = (int)(_cacheProgress + _executeProgress) / 2;
                PackageProgress = (int)e.ProgressPercentage;
                e.Result = Bootstrapper.Cancelled ? Result.Cancel : Result.Ok;
            }
        }

        private void OnProgress(object sender, ProgressEventArgs e)
        {
            lock (this)
            {
                // This handler only answers cancellation and changes no displayed value.
                e.Result = Bootstrapper.Cancelled ? Result.Cancel : Result.Ok;
            }
        }

        private void Bootstrapper_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            // Invoke runs the outcome update and Next on the Dispatcher thread, and the engine's
            // callback waits until they finish.
            Dispatcher.Invoke(() => {
                Bootstrapper.Installing = false;
                Bootstrapper.Completes = true;
                // Success is kept only if it was already true, so a failure recorded earlier is
                // never cleared. A negative HRESULT status marks failure.
                Bootstrapper.Succeeded = Bootstrapper.Succeeded && e.Status >= 0;
                // Next is called only after Installing, Completes and Succeeded hold their final
                // values for this run.
                Next();
            });
        }

        #endregion
    }
}
