namespace KVKK.Forms
{
    partial class LoginForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.usernameTextBox = new Telerik.WinControls.UI.RadTextBox();
            this.passwordTextBox = new Telerik.WinControls.UI.RadButtonTextBox();
            this.usernameLabel = new Telerik.WinControls.UI.RadLabel();
            this.loginButton = new Telerik.WinControls.UI.RadButton();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.warningLabel = new Telerik.WinControls.UI.RadLabel();
            this.passwordLabel = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.usernameTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usernameLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(121, 61);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(148, 20);
            this.usernameTextBox.TabIndex = 0;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(121, 99);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(148, 20);
            this.passwordTextBox.TabIndex = 1;
            this.passwordTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.passwordTextBox_KeyPress);
            // 
            // usernameLabel
            // 
            this.usernameLabel.Location = new System.Drawing.Point(37, 61);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(67, 18);
            this.usernameLabel.TabIndex = 2;
            this.usernameLabel.Text = "Kullanıcı Adı";
            // 
            // loginButton
            // 
            this.loginButton.Location = new System.Drawing.Point(112, 186);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new System.Drawing.Size(110, 24);
            this.loginButton.TabIndex = 4;
            this.loginButton.Text = "Giriş Yap";
            this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
            this.loginButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.loginButton_KeyPress);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.passwordLabel);
            this.radPanel1.Controls.Add(this.warningLabel);
            this.radPanel1.Controls.Add(this.usernameTextBox);
            this.radPanel1.Controls.Add(this.loginButton);
            this.radPanel1.Controls.Add(this.passwordTextBox);
            this.radPanel1.Controls.Add(this.usernameLabel);
            this.radPanel1.Location = new System.Drawing.Point(38, 21);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(339, 304);
            this.radPanel1.TabIndex = 5;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = false;
            this.warningLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.warningLabel.Location = new System.Drawing.Point(48, 132);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.warningLabel.Size = new System.Drawing.Size(241, 48);
            this.warningLabel.TabIndex = 5;
            this.warningLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(76, 99);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(28, 18);
            this.passwordLabel.TabIndex = 6;
            this.passwordLabel.Text = "Şifre";
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 375);
            this.Controls.Add(this.radPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoginForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "KVKK";
            ((System.ComponentModel.ISupportInitialize)(this.usernameTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usernameLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadTextBox usernameTextBox;
        private Telerik.WinControls.UI.RadButtonTextBox passwordTextBox;
        private Telerik.WinControls.UI.RadLabel usernameLabel;
        private Telerik.WinControls.UI.RadButton loginButton;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel warningLabel;
        private Telerik.WinControls.UI.RadLabel passwordLabel;
    }
}
