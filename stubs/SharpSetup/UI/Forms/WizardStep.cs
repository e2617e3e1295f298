// Stand-in for SharpSetup's WinForms wizard step: a UserControl that the wizard form shows and
// tells when it is entered and left.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SharpSetup.Base;

namespace SharpSetup.UI.Forms
{
    public class WizardStep : UserControl
    {
        /// <summary>Raised before the step is shown; the step may move on by itself from here.</summary>
        public event EventHandler<ChangeStepEventArgs> Entering;
        /// <summary>Raised once the step is shown and the buttons are reset.</summary>
        public event EventHandler<EventArgs> Entered;
        /// <summary>Raised when Next is pressed; Continue = false keeps the wizard here.</summary>
        public event EventHandler<ChangeStepEventArgs> MoveNext;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WizardForm Wizard { get; internal set; }

        internal void RaiseEntering(ChangeStepEventArgs e)
        {
            Entering?.Invoke(this, e);
        }

        internal void RaiseEntered()
        {
            Entered?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseMoveNext(ChangeStepEventArgs e)
        {
            MoveNext?.Invoke(this, e);
        }
    }
}
