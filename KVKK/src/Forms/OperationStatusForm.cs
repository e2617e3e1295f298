/*
 * A small progress window for a multi-step operation. The caller sets the maximum to the number of
 * steps and then calls `IncreaseProgressBarValue` once per step. The bar shows a whole-number
 * percentage, and `IsCompleted` stops any further increments once the maximum is reached.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace KVKK.Forms
{
    public class OperationStatusForm : BaseForm
    {
        private IContainer components;
        private RadProgressBar radProgressBar;
        private RadLabel radLabel;

        public bool IsCompleted { get; set; }

        public OperationStatusForm()
        {
            InitializeComponent();
            radProgressBar.Value1 = 0;
        }

        public void SetProgressBarMaximum(int maximum)
        {
            radProgressBar.Maximum = maximum;
        }

        public void IncreaseProgressBarValue()
        {
            if (!IsCompleted)
            {
                radProgressBar.Value1++;
                // Integer division truncates the percentage. For example, 7 of 30 shows %23,
                // because 700 / 30 = 23.
                radProgressBar.Text = string.Format("%{0}", (radProgressBar.Value1 * 100) / radProgressBar.Maximum);
                if (radProgressBar.Value1 >= radProgressBar.Maximum)
                {
                    IsCompleted = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            radProgressBar = new RadProgressBar();
            radLabel = new RadLabel();
            ((ISupportInitialize)radProgressBar).BeginInit();
            ((ISupportInitialize)radLabel).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();

            radProgressBar.Location = new Point(46, 58);
            radProgressBar.Name = "radProgressBar";
            radProgressBar.Size = new Size(364, 38);
            radProgressBar.TabIndex = 0;

            radLabel.Location = new Point(152, 24);
            radLabel.Name = "radLabel";
            radLabel.Size = new Size(142, 18);
            radLabel.TabIndex = 1;
            radLabel.Text = "İşleminiz gerçekleştiriliyor...";

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(467, 137);
            ControlBox = false;
            Controls.Add(radLabel);
            Controls.Add(radProgressBar);
            Name = "OperationStatusForm";
            RootElement.ApplyShapeToControl = true;
            Text = "İşlem Durumu";
            ((ISupportInitialize)radProgressBar).EndInit();
            ((ISupportInitialize)radLabel).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
