using System;
using System.Windows.Forms;
using Gui;
using SharpSetup.UI.Forms;
using Xunit;

namespace Setup.Tests
{
    /// <summary>The wizard as SetupProgram runs it: its steps in the application's main window.</summary>
    public class WizardTests
    {
        public WizardTests()
        {
            StepHarness.Reset();
        }

        [Fact]
        public void CancelAndEscCloseTheWizard()
        {
            foreach (var press in new Action<WizardForm>[] { w => ((Button)w.CancelButton).PerformClick(), w => PressEsc(StepHarness.Field<TextBox>(w.CurrentStep, "tbLicenseKey")) })
            {
                var wizard = SetupProgram.CreateWizard();
                var stayedOpen = false;
                var guard = new Timer { Interval = 5000 };
                guard.Tick += (s, e) => { stayedOpen = true; Application.ExitThread(); };
                wizard.Shown += (s, e) => { guard.Start(); wizard.BeginInvoke(press, wizard); };
                Application.Run(wizard);
                guard.Dispose();
                Assert.False(stayedOpen);
                Assert.Equal(DialogResult.Cancel, wizard.DialogResult);
            }
        }

        /// <summary>Esc reaching the focused box, as the message loop hands a key on (Mono's SendKeys needs a window manager's active window).</summary>
        private static void PressEsc(Control focused)
        {
            var keyDown = Message.Create(focused.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
            focused.PreProcessMessage(ref keyDown);
        }
    }
}
