/*
 * Base control that the app's user controls derive from. It sets scaling to follow the font and
 * owns a component container, which Dispose frees.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace KVKK.Forms
{
    public class BaseUserControl : UserControl
    {
        private IContainer components;

        public BaseUserControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
            
        }
    }
}
