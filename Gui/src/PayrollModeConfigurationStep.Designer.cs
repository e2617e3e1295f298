namespace Gui
{
    partial class PayrollModeConfigurationStep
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayrollModeConfigurationStep));
            this.grpBordroPlusPath = new System.Windows.Forms.GroupBox();
            this.btnOpenBordroPlusPath = new System.Windows.Forms.Button();
            this.textBordroPlusDir = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.cbxFirmArea = new System.Windows.Forms.ComboBox();
            this.lblFirmArea = new System.Windows.Forms.Label();
            this.labelFirmArea = new System.Windows.Forms.Label();
            this.labelCbFirmArea = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbTop)).BeginInit();
            this.grpBordroPlusPath.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBordroPlusPath
            // 
            this.grpBordroPlusPath.Controls.Add(this.btnOpenBordroPlusPath);
            this.grpBordroPlusPath.Controls.Add(this.textBordroPlusDir);
            resources.ApplyResources(this.grpBordroPlusPath, "grpBordroPlusPath");
            this.grpBordroPlusPath.Name = "grpBordroPlusPath";
            this.grpBordroPlusPath.TabStop = false;
            // 
            // btnOpenBordroPlusPath
            // 
            resources.ApplyResources(this.btnOpenBordroPlusPath, "btnOpenBordroPlusPath");
            this.btnOpenBordroPlusPath.Name = "btnOpenBordroPlusPath";
            this.btnOpenBordroPlusPath.UseVisualStyleBackColor = true;
            this.btnOpenBordroPlusPath.Click += new System.EventHandler(this.btnOpenBordroPlusPath_Click);
            // 
            // textBordroPlusDir
            // 
            resources.ApplyResources(this.textBordroPlusDir, "textBordroPlusDir");
            this.textBordroPlusDir.Name = "textBordroPlusDir";
            this.textBordroPlusDir.ReadOnly = true;
            // 
            // cbxFirmArea
            // 
            this.cbxFirmArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFirmArea.FormattingEnabled = true;
            resources.ApplyResources(this.cbxFirmArea, "cbxFirmArea");
            this.cbxFirmArea.Name = "cbxFirmArea";
            // 
            // lblFirmArea
            // 
            resources.ApplyResources(this.lblFirmArea, "lblFirmArea");
            this.lblFirmArea.Name = "lblFirmArea";
            // 
            // labelFirmArea
            // 
            resources.ApplyResources(this.labelFirmArea, "labelFirmArea");
            this.labelFirmArea.Name = "labelFirmArea";
            // 
            // labelCbFirmArea
            // 
            resources.ApplyResources(this.labelCbFirmArea, "labelCbFirmArea");
            this.labelCbFirmArea.Name = "labelCbFirmArea";
            // 
            // PayrollModeConfigurationStep
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelCbFirmArea);
            this.Controls.Add(this.labelFirmArea);
            this.Controls.Add(this.lblFirmArea);
            this.Controls.Add(this.cbxFirmArea);
            this.Controls.Add(this.grpBordroPlusPath);
            this.Name = "PayrollModeConfigurationStep";
            this.MoveNext += new System.EventHandler<SharpSetup.Base.ChangeStepEventArgs>(this.PayrollModeConfigurationStep_MoveNext);
            this.Entering += new System.EventHandler<SharpSetup.Base.ChangeStepEventArgs>(this.PayrollModeConfigurationStep_Entering);
            this.Entered += new System.EventHandler<System.EventArgs>(this.PayrollModeConfigurationStep_Entered);
            this.Controls.SetChildIndex(this.grpBordroPlusPath, 0);
            this.Controls.SetChildIndex(this.cbxFirmArea, 0);
            this.Controls.SetChildIndex(this.lblFirmArea, 0);
            this.Controls.SetChildIndex(this.labelFirmArea, 0);
            this.Controls.SetChildIndex(this.labelCbFirmArea, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTop)).EndInit();
            this.grpBordroPlusPath.ResumeLayout(false);
            this.grpBordroPlusPath.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpBordroPlusPath;
        private System.Windows.Forms.Button btnOpenBordroPlusPath;
        private System.Windows.Forms.TextBox textBordroPlusDir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ComboBox cbxFirmArea;
        private System.Windows.Forms.Label lblFirmArea;
        private System.Windows.Forms.Label labelFirmArea;
        private System.Windows.Forms.Label labelCbFirmArea;
    }
}
