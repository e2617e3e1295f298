/*
 * Drives the payroll folder and work area step. Its database has a personnel table with two
 * defined work areas and one that is not defined, and a Web.config is written into the install
 * folder. The tests check that a disabled payroll feature skips the step and that only defined
 * areas are offered. They also check that Next writes the chosen area and the program folder to
 * installer properties, that a folder without the program file is refused, and that on upgrade the
 * saved area is fixed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gui;
using SharpSetup.Base;
using Xunit;

namespace Setup.Tests
{
    /// <summary>The payroll (BordroPlus) folder and work area step.</summary>
    public class PayrollStepTests
    {
        public PayrollStepTests()
        {
            StepHarness.Reset();
            // The row with DEFINED 0 is the one the step must leave out of its list.
            MsiConnection.Instance.SetProperty("CONNECTIONSTRING", StepHarness.Database("DORLEVEL",
                "CREATE TABLE L_PERSONEL (AREANR int, NAME varchar(50), DEFINED int)",
                "INSERT INTO L_PERSONEL (AREANR, NAME, DEFINED) VALUES (1, 'Merkez', 1)",
                "INSERT INTO L_PERSONEL (AREANR, NAME, DEFINED) VALUES (2, 'Fabrika', 1)",
                "INSERT INTO L_PERSONEL (AREANR, NAME, DEFINED) VALUES (3, 'Kapali', 0)"));
        }

        /// <summary>
        /// Writes a Web.config naming the saved work area and the program folder, and optionally
        /// puts an empty file at the program's relative path. It then points INSTALLLOCATION at the
        /// install folder and returns the program folder for comparison.
        /// </summary>
        private static string Install(string workArea, bool withProgram)
        {
            var location = Path.Combine(StepHarness.DataDir, "install");
            var program = Path.Combine(StepHarness.DataDir, "bp");
            Directory.CreateDirectory(location);
            Directory.CreateDirectory(program);
            // Only the file's presence matters; it is written empty.
            if (withProgram)
                File.WriteAllText(Path.Combine(program, HrSetupConstants.BPExeRelativePath), "");
            File.WriteAllText(Path.Combine(location, "Web.config"),
                "<configuration><appSettings><add key=\"WorkArea\" value=\"" + workArea + "\" /><add key=\"BordroPlusPath\" value=\"" + program + "\" /></appSettings>" +
                "<dorlevel.dal><database><connections><add connectionString=\"Initial Catalog=DORLEVEL\" /></connections></database></dorlevel.dal></configuration>");
            MsiConnection.Instance.SetProperty("INSTALLLOCATION", location);
            return program;
        }

        [Fact]
        public void ADisabledPayrollFeatureSkipsTheStep()
        {
            MsiConnection.Instance.Features["bordroPlusFeature"].State = FeatureState.Disabled;
            var next = new ModuleActivationReadyStep();
            var wizard = StepHarness.Wizard(new PayrollModeConfigurationStep(), next);
            Assert.Same(next, wizard.CurrentStep);
            wizard.Close();
        }

        [Fact]
        public void TheWorkAreasComeFromTheDatabaseAndTheChosenOneIsWrittenWithTheFolder()
        {
            var program = Install("1", true);
            var step = new PayrollModeConfigurationStep();
            var next = new ModuleActivationReadyStep();
            var wizard = StepHarness.Wizard(step, next);
            var areas = StepHarness.Field<ComboBox>(step, "cbxFirmArea");

            // Items show as number, dash, name, and the saved area 1 is selected first.
            Assert.Equal(new[] { "1 - Merkez", "2 - Fabrika" }, areas.Items.Cast<object>().Select(areas.GetItemText).ToArray());
            Assert.Equal(0, areas.SelectedIndex);
            areas.SelectedIndex = 1;
            wizard.NextStep();

            Assert.Same(next, wizard.CurrentStep);
            Assert.Equal(program, MsiConnection.Instance.GetProperty("BP_PROGRAM_FOLDER"));
            // Choosing area 2 yields "002", so the area number is padded to three digits.
            Assert.Equal("002", MsiConnection.Instance.GetProperty("BP_FIRMAREA"));
            wizard.Close();
        }

        [Fact]
        public void AFolderWithoutThePayrollProgramIsRefused()
        {
            Install("1", false);
            var step = new PayrollModeConfigurationStep();
            var wizard = StepHarness.Wizard(step, new ModuleActivationReadyStep());
            using (var boxes = new MessageBoxes())
            {
                wizard.NextStep();
                // The message is the single folder line followed by a line break.
                Assert.Equal(new[] { GuiText.Of("PleaseSelectBordoPlusProgramFolder") + System.Environment.NewLine }, boxes.Texts);
            }
            Assert.Same(step, wizard.CurrentStep);
            wizard.Close();
        }

        [Fact]
        public void OnUpgradeTheSavedWorkAreaStandsAndCannotBeChanged()
        {
            Globals.SetVariable("ReInstallOrUpgradeMode", true);
            var program = Install("2", false);
            var step = new PayrollModeConfigurationStep();
            var next = new ModuleActivationReadyStep();
            // The wizard starts on the module user step so that the payroll step is entered
            // through Next, with upgrade mode already set.
            var wizard = StepHarness.Wizard(new LogoModuleUserStep(), step, next);
            wizard.NextStep();
            var areas = StepHarness.Field<ComboBox>(step, "cbxFirmArea");

            // Saved area 2 is the second item. The combo and Back are locked, and both properties
            // are already written on entry even though no program file exists.
            Assert.Equal(1, areas.SelectedIndex);
            Assert.False(areas.Enabled);
            Assert.False(wizard.BackButton.Enabled);
            Assert.Equal(program, MsiConnection.Instance.GetProperty("BP_PROGRAM_FOLDER"));
            Assert.Equal("002", MsiConnection.Instance.GetProperty("BP_FIRMAREA"));
            // In this mode Next moves on even though no program file was placed.
            wizard.NextStep();
            Assert.Same(next, wizard.CurrentStep);
            wizard.Close();
        }
    }
}
