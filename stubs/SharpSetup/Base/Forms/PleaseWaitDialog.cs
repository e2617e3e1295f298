// Stand-in for SharpSetup's modal "please wait" box, shown while a background job runs; the job
// closes it by setting DialogResult.
using System.Drawing;
using System.Windows.Forms;

namespace SharpSetup.Base.Forms
{
    public class PleaseWaitDialog : Form
    {
        public PleaseWaitDialog(string message)
        {
            Text = message;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 70);
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        /// <summary>The job sets DialogResult from its worker thread, so the change is marshalled to the dialog's thread.</summary>
        public new DialogResult DialogResult
        {
            get { return base.DialogResult; }
            set
            {
                if (IsHandleCreated && InvokeRequired)
                    BeginInvoke((MethodInvoker)(() => base.DialogResult = value));
                else
                    base.DialogResult = value;
            }
        }
    }
}
