/*
 * Checks the wizard pages' view models against an NBootstrapperApplication that Bootstrapper
 * builds with only an install mode and a version mode. Each page reads these modes to decide
 * whether it is shown, and its NextCommand writes the user's choice back into the bootstrapper, so
 * the tests set selection properties, execute the command and read the bootstrapper. The tree
 * tests build PackageItem and FeatureItem hierarchies directly and check the states
 * InstallItemViewModel derives from them. The last test probes SsoServiceManager at the address
 * SetupEnvironment provides.
 */
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using Dorlevel.Common.Setup.Types;
using Dorlevel.Common.Setup.UI.Pages;
using System.Reflection;
using Xunit;

namespace SetupBA.Tests
{
    /// <summary>The rules that 030's page view models hold (those that need no WPF type to run).</summary>
    public class WizardRulesTests
    {
        private static NBootstrapperApplication Bootstrapper(InstallMode mode, VersionMode version = VersionMode.None)
        {
            return new NBootstrapperApplication { InstallMode = mode, VersionMode = version };
        }

        [Fact]
        public void FeatureModeChoiceBecomesTheBootstrappersModeAndNoChoiceMeansComplete()
        {
            var bootstrapper = Bootstrapper(InstallMode.Install);
            var page = new FeatureModeViewModel(bootstrapper);
            // Nothing has been changed yet, so Typical is selected by default and NextCommand
            // copies it into the bootstrapper.
            page.NextCommand.Execute(null);
            Assert.Equal(FeatureMode.Typical, bootstrapper.FeatureMode);

            page.TypicalSelected = false;
            page.CustomSelected = true;
            page.NextCommand.Execute(null);
            Assert.Equal(FeatureMode.Custom, bootstrapper.FeatureMode);

            page.CustomSelected = false;
            // With neither Typical nor Custom selected, the remaining choice is Complete.
            page.NextCommand.Execute(null);
            Assert.Equal(FeatureMode.Complete, bootstrapper.FeatureMode);
            Assert.StartsWith("Özel", page.Description);

            // The page shows for a new install; for an installed product it shows only when
            // VersionMode is Upgrade.
            Assert.True(page.ShowInWizard());
            Assert.False(new FeatureModeViewModel(Bootstrapper(InstallMode.Installed)).ShowInWizard());
            Assert.True(new FeatureModeViewModel(Bootstrapper(InstallMode.Installed, VersionMode.Upgrade)).ShowInWizard());
        }

        [Fact]
        public void InstallationModeChoiceSetsTheModeAndThePageShowsOnlyForAnInstalledProduct()
        {
            var bootstrapper = Bootstrapper(InstallMode.Installed);
            var page = new InstallationModeViewModel(bootstrapper);
            // The page shows while InstallMode is Installed; once NextCommand replaces that with
            // Modify, ShowInWizard turns false, so visibility follows the current mode, not the
            // mode at construction.
            Assert.True(page.ShowInWizard());

            page.NextCommand.Execute(null);
            Assert.Equal(InstallMode.Modify, bootstrapper.InstallMode);
            Assert.False(page.ShowInWizard());

            page.ModifySelected = false;
            page.RepairSelected = true;
            page.NextCommand.Execute(null);
            Assert.Equal(InstallMode.Repair, bootstrapper.InstallMode);

            // With Modify and Repair both cleared, the choice falls to Uninstall.
            page.RepairSelected = false;
            page.NextCommand.Execute(null);
            Assert.Equal(InstallMode.Uninstall, bootstrapper.InstallMode);
        }

        [Fact]
        public void ConfirmationTextsFollowTheModeAndFeatureSelectionShowsForCustomInstallOrModify()
        {
            var bootstrapper = Bootstrapper(InstallMode.Repair);
            var confirmation = new InstallConfirmationViewModel(bootstrapper);
            // PageSelected recomputes the texts from the bootstrapper's current mode, which is why
            // it is called again after each mode change.
            confirmation.PageSelected();
            Assert.Equal("Onar", confirmation.InstallButtonText);
            bootstrapper.InstallMode = InstallMode.Uninstall;
            confirmation.PageSelected();
            Assert.Equal("Kaldırma onayı", confirmation.PageTitle);
            bootstrapper.InstallMode = InstallMode.None;
            confirmation.PageSelected();
            Assert.Equal("Kaldır", confirmation.InstallButtonText);

            var install = Bootstrapper(InstallMode.Install);
            var selection = new FeatureSelectionViewModel(install);
            // In install mode the selection page shows only when FeatureMode is Custom, read at
            // the moment ShowInWizard is called; in Modify mode it always shows.
            Assert.False(selection.ShowInWizard());
            install.FeatureMode = FeatureMode.Custom;
            Assert.True(selection.ShowInWizard());
            Assert.True(new FeatureSelectionViewModel(Bootstrapper(InstallMode.Modify)).ShowInWizard());
        }

        [Fact]
        public void FeatureTreeStartsFromTheDetectedStatesAndLeavesOutUnavailableItems()
        {
            // A required, present package with three features that are Installed, NotInstalled and
            // NotAvailable.
            var package = new PackageItem { Id = "p", DisplayName = "Paket", Required = true, RequestState = InstallState.Present };
            var installed = new FeatureItem { Id = "a", PackageId = "p", DisplayName = "A", RequestState = InstallState.Installed };
            var missing = new FeatureItem { Id = "b", PackageId = "p", DisplayName = "B", RequestState = InstallState.NotInstalled };
            package.AddSubItem(installed);
            package.AddSubItem(missing);
            package.AddSubItem(new FeatureItem { Id = "c", PackageId = "p", DisplayName = "C", RequestState = InstallState.NotAvailable });
            var tree = new InstallItemViewModel(Bootstrapper(InstallMode.Install), package, null);

            // The NotAvailable feature gets no node, which leaves two; the Installed feature
            // starts checked and the NotInstalled one unchecked.
            Assert.Equal(2, tree.Features.Count);
            Assert.True(tree.Features[0].IsChecked);
            Assert.False(tree.Features[1].IsChecked);
            // With one child checked and one not, the package's IsChecked is null, the
            // indeterminate state of a three-state check box.
            Assert.Null(tree.IsChecked);
        }

        [Fact]
        public void ClearingAnOptionalFeatureKeepsItsRequiredSubFeatureInstalled()
        {
            var optional = new FeatureItem { Id = "a", PackageId = "p", DisplayName = "A", RequestState = InstallState.Installed };
            var required = new FeatureItem { Id = "b", PackageId = "p", DisplayName = "B", Required = true, RequestState = InstallState.Installed };
            optional.AddSubItem(required);
            // Modify mode, with a Required feature nested under an optional one.
            var node = new InstallItemViewModel(Bootstrapper(InstallMode.Modify), optional, null);

            // The IsChecked setter also names WPF's MessageBox, which Mono cannot load, so the rule it applies is called.
            typeof(InstallItemViewModel).GetMethod("SetChecked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(node, new object[] { node, false });

            // Unchecking the optional feature requests Absent for it, while its Required child is
            // requested as Local, not removed.
            Assert.Equal(InstallState.Absent, optional.RequestState);
            Assert.Equal(InstallState.Local, required.RequestState);
        }

        [Fact]
        public void SsoServiceIsFoundAtItsAddressInAnyWrittenForm()
        {
            Assert.True(SsoServiceManager.TestSsoService(SetupEnvironment.SsoAddress));
            Assert.True(SsoServiceManager.TestSsoService("net.tcp://" + SetupEnvironment.SsoAddress));
            Assert.True(SsoServiceManager.TestSsoService("//" + SetupEnvironment.SsoAddress));
            Assert.False(SsoServiceManager.TestSsoService("127.0.0.1:1/DorlevelSsoService"));
            // The service at this address yields no STS address.
            Assert.Null(SsoServiceManager.GetStsAddress(SetupEnvironment.SsoAddress));
        }
    }
}
