/*
 * Drives the licence step in a shown wizard, with the module user step after it. The tests check
 * when its inputs become enabled, what blocks Next, and that a refused activation leaves the
 * wizard on the step. Each test starts from the state the constructor resets. The database and
 * sign-on address are set as installer properties before the step is created, because the step
 * reads them while it works.
 */
using System.Linq;
using System.Windows.Forms;
using Gui;
using SharpSetup.Base;
using Xunit;

namespace Setup.Tests
{
    /// <summary>The main licence activation step (LogoLicenceStep).</summary>
    public class LicenceStepTests
    {
        /// <summary>
        /// Twenty-six upper-case letters and digits, a form the step accepts. The first test cuts
        /// one character off, or lower-cases it, to get two forms the step rejects.
        /// </summary>
        private const string Key = "ABCDE12345FGHIJ67890KLMNOP";

        /// <summary>
        /// xUnit builds a new instance for every test, so each test begins with cleared flags,
        /// properties and data folder.
        /// </summary>
        public LicenceStepTests()
        {
            StepHarness.Reset();
        }

        [Fact]
        public void UserAndPasswordOpenOnlyAfterA26CharacterCapitalKey()
        {
            var step = new LogoLicenceStep();
            var wizard = StepHarness.Wizard(step, new LogoModuleUserStep());
            var key = StepHarness.Field<TextBox>(step, "tbLicenseKey");
            var user = StepHarness.Field<TextBox>(step, "tbUserName");
            var password = StepHarness.Field<TextBox>(step, "tbUserPass");
            Assert.False(wizard.NextButton.Enabled);

            key.Text = Key.Substring(1);
            Assert.False(user.Enabled);
            key.Text = Key.ToLowerInvariant();
            Assert.False(user.Enabled);
            key.Text = Key;
            Assert.True(user.Enabled);
            Assert.False(password.Enabled);

            // Setting Text runs the step's change handling at once, so the trimmed name and the
            // enabled password box can be asserted with no further event.
            user.Text = "  admin ";
            Assert.Equal("admin", user.Text);
            Assert.True(password.Enabled);
            password.Text = "secret";
            Assert.True(wizard.NextButton.Enabled);
            Assert.True(Globals.GetVariable<bool>("KeyChangeValidationDone"));
            user.Text = "";
            Assert.False(wizard.NextButton.Enabled);
            wizard.Close();
        }

        [Fact]
        public void NextListsEveryMissingInputAndServiceAndStays()
        {
            // An empty catalog and a port with nothing listening make the database and sign-on
            // checks fail, on top of the three empty inputs.
            MsiConnection.Instance.SetProperty("CONNECTIONSTRING", StepHarness.Database("EMPTYDB"));
            MsiConnection.Instance.SetProperty("SSOSERVICEURL", StepHarness.ClosedSsoService());
            var step = new LogoLicenceStep();
            var wizard = StepHarness.Wizard(step, new LogoModuleUserStep());
            using (var boxes = new MessageBoxes())
            {
                wizard.NextStep();

                // All five problems come in one box, and each line ends with a line break, so
                // splitting gives a trailing empty string as the sixth item.
                Assert.Equal(new[] { GuiText.Of("LogoEnterrLicenseKeyWarning"), GuiText.Of("LogoEnterUserNameWarning"), GuiText.Of("LogoEnterPasswordWarning"), GuiText.Of("DorlevelDbCouldNotBeFound"), GuiText.Of("SsoServiceTestFailed"), "" },
                             boxes.Texts.Single().Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None));
            }
            Assert.Same(step, wizard.CurrentStep);
            wizard.Close();
        }

        [Fact]
        public void TheLicenceServerRefusesTheActivationAndTheWizardStays()
        {
            // The catalog holds an info table and the listener accepts connections, so those
            // checks pass and Next goes on to activation, which the licence server refuses.
            MsiConnection.Instance.SetProperty("CONNECTIONSTRING", StepHarness.Database("DORLEVEL", "CREATE TABLE DorlevelInfo (Version varchar(20))"));
            string sso;
            var listener = StepHarness.SsoService(out sso);
            MsiConnection.Instance.SetProperty("SSOSERVICEURL", sso);
            var step = new LogoLicenceStep();
            var wizard = StepHarness.Wizard(step, new LogoModuleUserStep());
            StepHarness.Field<TextBox>(step, "tbLicenseKey").Text = Key;
            StepHarness.Field<TextBox>(step, "tbUserName").Text = "admin";
            StepHarness.Field<TextBox>(step, "tbUserPass").Text = "secret";
            using (var boxes = new MessageBoxes())
            {
                wizard.NextStep();

                Assert.Equal(new[] { LicenseServer.LicenseServer.RefusalMessage }, boxes.Texts);
            }
            Assert.Same(step, wizard.CurrentStep);
            Assert.False(Globals.GetVariable<bool>("LicenceActivationDone"));
            // A refused activation leaves no key stored in the shared licence info.
            Assert.Null(SetupProgram.LicenseInfo.Instance.LicenseKey);
            listener.Stop();
            wizard.Close();
        }

        [Fact]
        public void OnUpgradeTheSilentReactivationIsRefusedAndTheStepOpens()
        {
            Globals.SetVariable("ReInstallOrUpgradeMode", true);
            var step = new LogoLicenceStep();
            // The watcher must exist before the wizard is built, because in upgrade mode the
            // refusal appears as soon as the step is entered.
            using (var boxes = new MessageBoxes())
            {
                var wizard = StepHarness.Wizard(step, new LogoModuleUserStep());

                Assert.Equal(new[] { LicenseServer.LicenseServer.RefusalMessage }, boxes.Texts);
                Assert.Same(step, wizard.CurrentStep);
                Assert.False(Globals.GetVariable<bool>("LicenceREActivationDone"));
                wizard.Close();
            }
        }
    }
}
