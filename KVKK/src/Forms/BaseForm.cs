/*
 * Base window for the app's forms: a fixed-size dialog with no maximize button, centred on screen,
 * with an 800×450 client area.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace KVKK.Forms
{
    public class BaseForm:RadForm
    {
        private IContainer components;
        public BaseForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The settings are applied between BeginInit and EndInit with layout suspended, so the
        /// size and style take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 450);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "BaseForm";
            base.RootElement.ApplyShapeToControl = true;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Text = "BaseForm";
            ((ISupportInitialize)this).EndInit();
            base.ResumeLayout(false);
        }
    }

    
}
