/*
 * Drives the module activation steps in a shown wizard: the step that takes module keys in a grid,
 * the step that asks for the module user, and the ready step that follows them. The tests check
 * that the key step is passed over until saved settings are read from the install folder's
 * Web.config. They also check that the module user and password are trimmed into setup variables,
 * and how pasted, edited, invalid and refused keys mark grid rows and gate Next.
 * ModuleLicenseChecked is set by hand wherever a test needs the key step to stay open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gui;
using SharpSetup.Base;
using Xunit;

namespace Setup.Tests
{
    /// <summary>The module activation steps: ModuleActivationReadyStep, LogoModuleUserStep and LogoModulesStep.</summary>
    public class ModuleStepTests
    {
        /// <summary>
        /// The same 26-character key the licence tests use.
        /// </summary>
        private const string Key = "ABCDE12345FGHIJ67890KLMNOP";

        public ModuleStepTests()
        {
            StepHarness.Reset();
        }

        [Fact]
        public void ModuleKeysAreSkippedUntilTheReadyStepLoadsTheSavedSettings()
        {
            var location = Path.Combine(StepHarness.DataDir, "install");
            Directory.CreateDirectory(location);
            // The file gives an address under appSettings and a connection string under the data
            // section, and the test expects both to be copied into installer properties.
            File.WriteAllText(Path.Combine(location, "Web.config"),
                "<configuration><appSettings><add key=\"SsoServiceUrl\" value=\"localhost:2023/DorlevelSsoService\" /></appSettings>" +
                "<dorlevel.dal><database><connections><add connectionString=\"Initial Catalog=SAVED\" /></connections></database></dorlevel.dal></configuration>");
            MsiConnection.Instance.SetProperty("INSTALLLOCATION", location);
            var modules = new LogoModulesStep();
            var ready = new ModuleActivationReadyStep();

            // With ModuleLicenseChecked still false from the reset, the key step does not stay
            // current. The wizard opens on the ready step, which by then has set the flag and both
            // properties.
            var wizard = StepHarness.Wizard(modules, ready);

            Assert.Same(ready, wizard.CurrentStep);
            Assert.True(Globals.GetVariable<bool>("ModuleLicenseChecked"));
            Assert.Equal("localhost:2023/DorlevelSsoService", MsiConnection.Instance.GetProperty("SSOSERVICEURL"));
            Assert.Equal("Initial Catalog=SAVED", MsiConnection.Instance.GetProperty("CONNECTIONSTRING"));
            // Going back now stops on the key step, because the flag is set.
            wizard.PreviousStep();
            Assert.Same(modules, wizard.CurrentStep);
            wizard.Close();
        }

        [Fact]
        public void ModuleUserIsKeptTrimmedAndNextNeedsAPassword()
        {
            var step = new LogoModuleUserStep();
            var wizard = StepHarness.Wizard(step, new ModuleActivationReadyStep());
            Assert.False(wizard.NextButton.Enabled);
            var password = StepHarness.Field<TextBox>(step, "tbUserPass");
            StepHarness.Field<TextBox>(step, "tbUserName").Text = " modules ";
            Assert.True(password.Enabled);
            // Padding on both fields checks that each value is trimmed when it is stored on Next.
            password.Text = " pass ";
            Assert.True(wizard.NextButton.Enabled);

            wizard.NextStep();

            Assert.Equal("modules", Globals.GetVariable<string>("ModuleUserName"));
            Assert.Equal("pass", Globals.GetVariable<string>("ModuleUserPassword"));
            wizard.Close();
        }

        [Fact]
        public void AModuleUserClearedAndTypedAgainEnablesNextWithThePasswordKept()
        {
            var step = new LogoModuleUserStep();
            var wizard = StepHarness.Wizard(step, new ModuleActivationReadyStep());
            var name = StepHarness.Field<TextBox>(step, "tbUserName");
            name.Text = "modules";
            StepHarness.Field<TextBox>(step, "tbUserPass").Text = "pass";
            // Clearing the name disables Next. Typing it again must enable Next without touching
            // the password box, so the step keeps the earlier password.
            name.Text = "";
            Assert.False(wizard.NextButton.Enabled);

            name.Text = "modules";

            Assert.True(wizard.NextButton.Enabled);
            wizard.Close();
        }

        [Fact]
        public void ACorrectedKeyLosesItsErrorText()
        {
            // Set so the key step is not passed over on entry.
            Globals.SetVariable("ModuleLicenseChecked", true);
            var step = new LogoModulesStep();
            var wizard = StepHarness.Wizard(step, new ModuleActivationReadyStep());
            var grid = StepHarness.Field<DataGridView>(step, "dataGridView1");
            foreach (var key in new[] { "bad-key", Key })
            {
                // Each key is typed through the cell's editing control and committed with EndEdit,
                // so the step's cell validation runs as it would for a user.
                grid.CurrentCell = grid[0, 0];
                grid.BeginEdit(false);
                grid.EditingControl.Text = key;
                grid.EndEdit();
            }

            Assert.Equal(Key, grid[0, 0].Value);
            Assert.Equal("", grid.Rows[0].ErrorText);
            wizard.Close();
        }

        [Fact]
        public void PastedKeysAreCheckedBadOnesBlockNextAndRefusedOnesComeBackWithTheServerMessage()
        {
            Globals.SetVariable("ModuleLicenseChecked", true);
            Globals.SetVariable("ModuleUserName", "modules");
            MsiConnection.Instance.SetProperty("CONNECTIONSTRING", StepHarness.Database("DORLEVEL", "CREATE TABLE DorlevelInfo (Version varchar(20))"));
            string sso;
            var listener = StepHarness.SsoService(out sso);
            MsiConnection.Instance.SetProperty("SSOSERVICEURL", sso);
            var step = new LogoModulesStep();
            var wizard = StepHarness.Wizard(step, new ModuleActivationReadyStep());
            var grid = StepHarness.Field<DataGridView>(step, "dataGridView1");
            grid.CurrentCell = grid[0, 0];
            // Two keys, one invalid, with a trailing line break.
            Clipboard.SetText(Key + "\r\nbad-key\r\n");

            StepHarness.Field<ToolStripMenuItem>(step, "pasterToolStripMenuItem").PerformClick();

            // The null third value is the grid's empty row for new entries, so the trailing line
            // break adds no key.
            Assert.Equal(new object[] { Key, "bad-key", null }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
            Assert.Equal(GuiText.Of("IsNotAValidLicenseKey"), grid.Rows[1].ErrorText);
            using (var boxes = new MessageBoxes())
            {
                // An invalid key blocks Next with one general box, while the row's own error text
                // names the fault.
                wizard.NextStep();
                Assert.Equal(new[] { GuiText.Of("PleaseCheckLicenseKeys") }, boxes.Texts);
            }
            Assert.Same(step, wizard.CurrentStep);

            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            // With the bad row deleted, Next reaches the server. No box watcher is active here, so
            // the refusal is expected only as the key row's error text.
            StepHarness.Field<ToolStripMenuItem>(step, "deleteToolStripMenuItem").PerformClick();
            wizard.NextStep();

            Assert.Same(step, wizard.CurrentStep);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(Key, grid.Rows[0].Cells[0].Value);
            Assert.Equal(LicenseServer.LicenseServer.RefusalMessage, grid.Rows[0].ErrorText);
            listener.Stop();
            wizard.Close();
        }

        [Fact]
        public void WithNoKeysTheUserConfirmsLeaving()
        {
            Globals.SetVariable("ModuleLicenseChecked", true);
            MsiConnection.Instance.SetProperty("CONNECTIONSTRING", StepHarness.Database("DORLEVEL", "CREATE TABLE DorlevelInfo (Version varchar(20))"));
            string sso;
            var listener = StepHarness.SsoService(out sso);
            MsiConnection.Instance.SetProperty("SSOSERVICEURL", sso);
            var step = new LogoModulesStep();
            var next = new ModuleActivationReadyStep();
            var wizard = StepHarness.Wizard(step, next);
            // The watcher first answers No, so the prompt about leaving with no keys keeps the
            // step. Switching the answer to Yes lets the second Next move on.
            using (var boxes = new MessageBoxes(DialogResult.No))
            {
                wizard.NextStep();
                Assert.Same(step, wizard.CurrentStep);
                boxes.Answer = DialogResult.Yes;
                wizard.NextStep();
                Assert.Equal(new[] { GuiText.Of("SureForModuleNextStep"), GuiText.Of("SureForModuleNextStep") }, boxes.Texts);
            }
            Assert.Same(next, wizard.CurrentStep);
            listener.Stop();
            wizard.Close();
        }
    }
}
