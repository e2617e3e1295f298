// Stand-ins for SharpSetup's "modern" step layouts: an info step with a picture down its left
// side and an action step with a banner along its top. The picture boxes are children already,
// so the steps' designer code can set their image and order.
using System.Drawing;
using System.Windows.Forms;

namespace SharpSetup.UI.Forms.Modern
{
    public class ModernInfoStep : WizardStep
    {
        protected PictureBox pbLeft;

        public ModernInfoStep()
        {
            pbLeft = new PictureBox { Name = "pbLeft", Dock = DockStyle.Left, Width = 164, SizeMode = PictureBoxSizeMode.StretchImage, BackColor = Color.White };
            Controls.Add(pbLeft);
            Size = new Size(497, 313);
        }
    }

    public class ModernActionStep : WizardStep
    {
        protected PictureBox pbTop;

        public ModernActionStep()
        {
            pbTop = new PictureBox { Name = "pbTop", Dock = DockStyle.Top, Height = 58, BackColor = Color.White };
            Controls.Add(pbTop);
            Size = new Size(497, 313);
        }
    }
}
