using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using Dorlevel.Common.Setup.Types;
using Dorlevel.Common.Setup.UI.Pages;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Xunit;

namespace SetupBA.Tests
{
    /// <summary>The rules that 030's page view models hold (those that need no WPF type to run).</summary>
    public class WizardRulesTests
    {
        /// <summary>
        /// Sets only the two modes the pages read. VersionMode defaults to None, so only the
        /// upgrade case has to pass it.
        /// </summary>
        private static NBootstrapperApplication Bootstrapper(InstallMode mode, VersionMode version = VersionMode.None)
        {
            return new NBootstrapperApplication { InstallMode = mode, VersionMode = version };
        }

        [Fact]
        public void FeatureModeChoiceBecomesTheBootstrappersModeAndNoChoiceMeansComplete()
        {
            // No selection is changed before the first Next, and FeatureMode comes out Typical, so
            // Typical is the page's starting choice.
            var bootstrapper = Bootstrapper(InstallMode.Install);
            var page = new FeatureModeViewModel(bootstrapper);
            page.NextCommand.Execute(null);
            Assert.Equal(FeatureMode.Typical, bootstrapper.FeatureMode);

            // Clearing Typical and setting Custom makes Next write Custom.
            page.TypicalSelected = false;
            page.CustomSelected = true;
            page.NextCommand.Execute(null);
            Assert.Equal(FeatureMode.Custom, bootstrapper.FeatureMode);

            // With both Typical and Custom cleared, Next falls back to Complete, the outcome when
            // no choice is made.
            page.CustomSelected = false;
            page.NextCommand.Execute(null);
            Assert.Equal(FeatureMode.Complete, bootstrapper.FeatureMode);
            // Description is read after that last Next, with both selections cleared.
            Assert.StartsWith("Özel", page.Description);

            // The page shows for a fresh install. For an installed product it is hidden, unless
            // VersionMode is Upgrade.
            Assert.True(page.ShowInWizard());
            Assert.False(new FeatureModeViewModel(Bootstrapper(InstallMode.Installed)).ShowInWizard());
            Assert.True(new FeatureModeViewModel(Bootstrapper(InstallMode.Installed, VersionMode.Upgrade)).ShowInWizard());
        }

        [Fact]
        public void InstallationModeChoiceSetsTheModeAndThePageShowsOnlyForAnInstalledProduct()
        {
            // Installed is the state in which this page shows.
            var bootstrapper = Bootstrapper(InstallMode.Installed);
            var page = new InstallationModeViewModel(bootstrapper);
            Assert.True(page.ShowInWizard());

            // Modify is the starting selection. Once Next has written Modify, the same page
            // reports itself hidden, because the mode is no longer Installed.
            page.NextCommand.Execute(null);
            Assert.Equal(InstallMode.Modify, bootstrapper.InstallMode);
            Assert.False(page.ShowInWizard());

            page.ModifySelected = false;
            page.RepairSelected = true;
            page.NextCommand.Execute(null);
            Assert.Equal(InstallMode.Repair, bootstrapper.InstallMode);

            // With neither Modify nor Repair selected, Next falls through to Uninstall.
            page.RepairSelected = false;
            page.NextCommand.Execute(null);
            Assert.Equal(InstallMode.Uninstall, bootstrapper.InstallMode);
        }

        [Fact]
        public void ConfirmationTextsFollowTheModeAndFeatureSelectionShowsForCustomInstallOrModify()
        {
            // PageSelected reads the bootstrapper's mode each time it runs, so after every mode
            // change it is called again to refresh the texts.
            var bootstrapper = Bootstrapper(InstallMode.Repair);
            var confirmation = new InstallConfirmationViewModel(bootstrapper);
            confirmation.PageSelected();
            Assert.Equal("Onar", confirmation.InstallButtonText);
            bootstrapper.InstallMode = InstallMode.Uninstall;
            confirmation.PageSelected();
            Assert.Equal("Kaldırma onayı", confirmation.PageTitle);
            // InstallMode.None still yields a button text, the same one checked here.
            bootstrapper.InstallMode = InstallMode.None;
            confirmation.PageSelected();
            Assert.Equal("Kaldır", confirmation.InstallButtonText);

            // For a fresh install, the selection page waits until FeatureMode is Custom. In Modify
            // it shows with FeatureMode left unset.
            var install = Bootstrapper(InstallMode.Install);
            var selection = new FeatureSelectionViewModel(install);
            Assert.False(selection.ShowInWizard());
            install.FeatureMode = FeatureMode.Custom;
            Assert.True(selection.ShowInWizard());
            Assert.True(new FeatureSelectionViewModel(Bootstrapper(InstallMode.Modify)).ShowInWizard());
        }

        [Fact]
        public void FeatureTreeStartsFromTheDetectedStatesAndLeavesOutUnavailableItems()
        {
            // The Required, Present package holds three features: one Installed, one NotInstalled
            // and one NotAvailable.
            var package = new PackageItem { Id = "p", DisplayName = "Paket", Required = true, RequestState = InstallState.Present };
            var installed = new FeatureItem { Id = "a", PackageId = "p", DisplayName = "A", RequestState = InstallState.Installed };
            var missing = new FeatureItem { Id = "b", PackageId = "p", DisplayName = "B", RequestState = InstallState.NotInstalled };
            package.AddSubItem(installed);
            package.AddSubItem(missing);
            package.AddSubItem(new FeatureItem { Id = "c", PackageId = "p", DisplayName = "C", RequestState = InstallState.NotAvailable });
            var tree = new InstallItemViewModel(Bootstrapper(InstallMode.Install), package, null);

            // Only two nodes come out. Feature c, which is NotAvailable, is dropped, and a and b
            // keep their order.
            Assert.Equal(2, tree.Features.Count);
            // Each node's check starts from its detected state: a is checked, b is not.
            Assert.True(tree.Features[0].IsChecked);
            Assert.False(tree.Features[1].IsChecked);
            // With one child checked and one not, the package node reports null, the mixed state.
            Assert.Null(tree.IsChecked);
        }

        [Fact]
        public void ClearingAnOptionalFeatureKeepsItsRequiredSubFeatureInstalled()
        {
            // An optional feature holds a Required sub-feature, and both are detected as
            // Installed, in Modify mode.
            var optional = new FeatureItem { Id = "a", PackageId = "p", DisplayName = "A", RequestState = InstallState.Installed };
            var required = new FeatureItem { Id = "b", PackageId = "p", DisplayName = "B", Required = true, RequestState = InstallState.Installed };
            optional.AddSubItem(required);
            var node = new InstallItemViewModel(Bootstrapper(InstallMode.Modify), optional, null);

            // The IsChecked setter also names WPF's MessageBox, which Mono cannot load, so the rule it applies is called.
            typeof(InstallItemViewModel).GetMethod("SetChecked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(node, new object[] { node, false });

            // Clearing the parent requests Absent for it, while the required child is requested as
            // Local and so stays installed.
            Assert.Equal(InstallState.Absent, optional.RequestState);
            Assert.Equal(InstallState.Local, required.RequestState);
        }

        /// <summary>Burn's engine as the bootstrapper sees it, recording the calls that drive a run.</summary>
        private class RecordingEngine : IBootstrapperEngine
        {
            /// <summary>
            /// Records only Apply and Quit, in the order they arrive. Every other member does
            /// nothing or hands back a fixed value, so the test can tell whether a run went on to
            /// Apply or ended in Quit.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// One package is reported. The variable, format and escape getters return -1 and leave
            /// their outputs empty.
            /// </summary>
            public void GetPackageCount(out int pcPackages) { pcPackages = 1; }
            public int GetVariableNumeric(string wzVariable, out long pllValue) { pllValue = 0; return -1; }
            public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue) { return -1; }
            public int GetVariableVersion(string wzVariable, out long pqwValue) { pqwValue = 0; return -1; }
            public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut) { return -1; }
            public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut) { return -1; }
            public void EvaluateCondition(string wzCondition, out bool pf) { pf = false; }
            public void Log(LogLevel level, string wzMessage) { }
            public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) { pnResult = 0; }
            public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) { pnResult = 0; }
            public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwValue, UpdateHashType hashType, byte[] rgbHash, int cbHash) { }
            public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath) { }
            public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword) { }
            public void SetVariableNumeric(string wzVariable, long llValue) { }
            public void SetVariableString(string wzVariable, IntPtr wzValue) { }
            public void SetVariableVersion(string wzVariable, long qwValue) { }
            public void CloseSplashScreen() { }
            public void Detect(IntPtr hwndParent) { }
            public void Plan(LaunchAction action) { }
            public int Elevate(IntPtr hwndParent) { return 0; }
            public void Apply(IntPtr hwndParent) { Calls.Add("Apply"); }
            public void Quit(int dwExitCode) { Calls.Add("Quit " + dwExitCode); }
            public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { }
        }

        [Fact]
        public void FailedPlanOfASilentUninstallQuitsWithItsStatus()
        {
            // The engine as Burn's host hands it over, and the silent run that an upgrade's uninstall starts.
            var engine = new RecordingEngine();
            // Uninstall mode together with IsSilent, set below, is the silent run this check
            // covers.
            var bootstrapper = Bootstrapper(InstallMode.Uninstall);
            // Engine's constructor taking an IBootstrapperEngine is not public, so it is invoked
            // by reflection to wrap the recording engine. The result is then assigned to Engine
            // the same way.
            typeof(BootstrapperApplication).GetProperty("Engine").SetValue(bootstrapper,
                typeof(Engine).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IBootstrapperEngine) }, null).Invoke(new object[] { engine }));
            // IsSilent is set so that the handler takes its silent path.
            typeof(NBootstrapperApplication).GetProperty("IsSilent").SetValue(bootstrapper, true);

            // The private PlanComplete handler is called directly. The hex status is above
            // int.MaxValue, so unchecked reinterprets it as a negative int.
            typeof(NBootstrapperApplication).GetMethod("NBootstrapperApplication_PlanComplete", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(bootstrapper, new object[] { bootstrapper, new PlanCompleteEventArgs(unchecked((int)0x80070005)) });

            // The single recorded call is Quit with that same status. No Apply follows this plan
            // result in a silent run.
            Assert.Equal(new[] { "Quit " + unchecked((int)0x80070005) }, engine.Calls);
        }

        [Fact]
        public void SsoServiceIsFoundAtItsAddressInAnyWrittenForm()
        {
            // The host's address is accepted bare, with the net.tcp scheme, and with the // prefix
            // that the stored settings use.
            Assert.True(SsoServiceManager.TestSsoService(SetupEnvironment.SsoAddress));
            Assert.True(SsoServiceManager.TestSsoService("net.tcp://" + SetupEnvironment.SsoAddress));
            Assert.True(SsoServiceManager.TestSsoService("//" + SetupEnvironment.SsoAddress));
            // An address with none of this run's host behind it (port 1) must yield false.
            Assert.False(SsoServiceManager.TestSsoService("127.0.0.1:1/DorlevelSsoService"));
            Assert.Null(SsoServiceManager.GetStsAddress(SetupEnvironment.SsoAddress));
        }
    }
}
