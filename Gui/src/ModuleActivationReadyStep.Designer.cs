namespace Gui
{
    partial class ModuleActivationReadyStep
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleActivationReadyStep));
            this.lblInfoNext = new System.Windows.Forms.Label();
            this.lblInstall = new System.Windows.Forms.Label();
            this.lblWelcome = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLeft
            // 
            resources.ApplyResources(this.pbLeft, "pbLeft");
            this.pbLeft.Image = global::Gui.Properties.Resources.setup_tiger;
            // 
            // lblInfoNext
            // 
            resources.ApplyResources(this.lblInfoNext, "lblInfoNext");
            this.lblInfoNext.Name = "lblInfoNext";
            // 
            // lblInstall
            // 
            resources.ApplyResources(this.lblInstall, "lblInstall");
            this.lblInstall.Name = "lblInstall";
            // 
            // lblWelcome
            // 
            resources.ApplyResources(this.lblWelcome, "lblWelcome");
            this.lblWelcome.Name = "lblWelcome";
            // 
            // ModuleActivationReadyStep
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblInfoNext);
            this.Controls.Add(this.lblInstall);
            this.Controls.Add(this.lblWelcome);
            this.Name = "ModuleActivationReadyStep";
            this.Entered += new System.EventHandler<System.EventArgs>(this.ModuleActivationReadyStep_Entered);
            this.Controls.SetChildIndex(this.pbLeft, 0);
            this.Controls.SetChildIndex(this.lblWelcome, 0);
            this.Controls.SetChildIndex(this.lblInstall, 0);
            this.Controls.SetChildIndex(this.lblInfoNext, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblInfoNext;
        private System.Windows.Forms.Label lblInstall;
        private System.Windows.Forms.Label lblWelcome;
    }
}
