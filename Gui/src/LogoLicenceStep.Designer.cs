namespace Gui
{
    partial class LogoLicenceStep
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoLicenceStep));
            this.gbLicenceKey = new System.Windows.Forms.GroupBox();
            this.tbLicenseKey = new System.Windows.Forms.TextBox();
            this.lblLicenceKey = new System.Windows.Forms.Label();
            this.gbUser = new System.Windows.Forms.GroupBox();
            this.starlblPassword = new System.Windows.Forms.Label();
            this.starlblUser = new System.Windows.Forms.Label();
            this.tbUserPass = new System.Windows.Forms.TextBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.labelUserPass = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).BeginInit();
            this.gbLicenceKey.SuspendLayout();
            this.gbUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbLeft
            // 
            this.pbLeft.Image = global::Gui.Properties.Resources.setup_tiger;
            // 
            // gbLicenceKey
            // 
            this.gbLicenceKey.Controls.Add(this.tbLicenseKey);
            this.gbLicenceKey.Controls.Add(this.lblLicenceKey);
            resources.ApplyResources(this.gbLicenceKey, "gbLicenceKey");
            this.gbLicenceKey.Name = "gbLicenceKey";
            this.gbLicenceKey.TabStop = false;
            // 
            // tbLicenseKey
            // 
            resources.ApplyResources(this.tbLicenseKey, "tbLicenseKey");
            this.tbLicenseKey.Name = "tbLicenseKey";
            this.tbLicenseKey.TextChanged += new System.EventHandler(this.tbLicenseKey_TextChanged);
            // 
            // lblLicenceKey
            // 
            resources.ApplyResources(this.lblLicenceKey, "lblLicenceKey");
            this.lblLicenceKey.Name = "lblLicenceKey";
            // 
            // gbUser
            // 
            this.gbUser.Controls.Add(this.starlblPassword);
            this.gbUser.Controls.Add(this.starlblUser);
            this.gbUser.Controls.Add(this.tbUserPass);
            this.gbUser.Controls.Add(this.tbUserName);
            this.gbUser.Controls.Add(this.labelUserPass);
            this.gbUser.Controls.Add(this.lblUserName);
            resources.ApplyResources(this.gbUser, "gbUser");
            this.gbUser.Name = "gbUser";
            this.gbUser.TabStop = false;
            // 
            // starlblPassword
            // 
            resources.ApplyResources(this.starlblPassword, "starlblPassword");
            this.starlblPassword.BackColor = System.Drawing.Color.Transparent;
            this.starlblPassword.Cursor = System.Windows.Forms.Cursors.Default;
            this.starlblPassword.ForeColor = System.Drawing.Color.Red;
            this.starlblPassword.Name = "starlblPassword";
            // 
            // starlblUser
            // 
            resources.ApplyResources(this.starlblUser, "starlblUser");
            this.starlblUser.BackColor = System.Drawing.Color.Transparent;
            this.starlblUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.starlblUser.ForeColor = System.Drawing.Color.Red;
            this.starlblUser.Name = "starlblUser";
            // 
            // tbUserPass
            // 
            resources.ApplyResources(this.tbUserPass, "tbUserPass");
            this.tbUserPass.Name = "tbUserPass";
            this.tbUserPass.UseSystemPasswordChar = true;
            this.tbUserPass.TextChanged += new System.EventHandler(this.tbUserPass_TextChanged);
            // 
            // tbUserName
            // 
            resources.ApplyResources(this.tbUserName, "tbUserName");
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.TextChanged += new System.EventHandler(this.tbUserName_TextChanged);
            // 
            // labelUserPass
            // 
            resources.ApplyResources(this.labelUserPass, "labelUserPass");
            this.labelUserPass.Name = "labelUserPass";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // LogoLicenceStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbUser);
            this.Controls.Add(this.gbLicenceKey);
            this.Name = "LogoLicenceStep";
            this.MoveNext += new System.EventHandler<SharpSetup.Base.ChangeStepEventArgs>(this.LogoLicenceStep_MoveNext);
            this.Entering += new System.EventHandler<SharpSetup.Base.ChangeStepEventArgs>(this.LogoLicenceStep_Entering);
            this.Entered += new System.EventHandler<System.EventArgs>(this.LogoLicenceStep_Entered);
            this.Load += new System.EventHandler(this.LogoLicenceStep_Load);
            this.Controls.SetChildIndex(this.gbLicenceKey, 0);
            this.Controls.SetChildIndex(this.gbUser, 0);
            this.Controls.SetChildIndex(this.pbLeft, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).EndInit();
            this.gbLicenceKey.ResumeLayout(false);
            this.gbLicenceKey.PerformLayout();
            this.gbUser.ResumeLayout(false);
            this.gbUser.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbLicenceKey;
        private System.Windows.Forms.Label lblLicenceKey;
        private System.Windows.Forms.GroupBox gbUser;
        private System.Windows.Forms.TextBox tbUserPass;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label labelUserPass;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox tbLicenseKey;
        private System.Windows.Forms.Label starlblPassword;
        private System.Windows.Forms.Label starlblUser;
    }
}
