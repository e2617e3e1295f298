namespace KVKK.Forms
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemPersonelDataManagement = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemMultiplePersonelDataManagement = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemPersonelDataAnonymization = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemSettings = new Telerik.WinControls.UI.RadMenuItem();
            this.RadMenuItemConfigurationInfo = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemAnonymousDefinition = new Telerik.WinControls.UI.RadMenuItem();
            this.radPanelMain = new Telerik.WinControls.UI.RadPanel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.VersionInfoMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMain)).BeginInit();
            this.radPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radMenu1
            // 
            this.radMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1,
            this.RadMenuItemSettings});
            this.radMenu1.Location = new System.Drawing.Point(0, 0);
            this.radMenu1.Name = "radMenu1";
            this.radMenu1.Size = new System.Drawing.Size(866, 20);
            this.radMenu1.TabIndex = 3;
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemPersonelDataManagement,
            this.radMenuItemMultiplePersonelDataManagement,
            this.radMenuItemPersonelDataAnonymization});
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "İşlemler";
            // 
            // radMenuItemPersonelDataManagement
            // 
            this.radMenuItemPersonelDataManagement.Name = "radMenuItemPersonelDataManagement";
            this.radMenuItemPersonelDataManagement.Text = "Kişisel Veri İzinlerinin Yönetilmesi";
            this.radMenuItemPersonelDataManagement.Click += new System.EventHandler(this.radMenuItemPersonelDataManagement_Click);
            // 
            // radMenuItemMultiplePersonelDataManagement
            // 
            this.radMenuItemMultiplePersonelDataManagement.Name = "radMenuItemMultiplePersonelDataManagement";
            this.radMenuItemMultiplePersonelDataManagement.Text = "Kişisel Veri İzinlerinin Yönetilmesi Toplu İşlemler";
            this.radMenuItemMultiplePersonelDataManagement.Click += new System.EventHandler(this.radMenuItemMultiplePersonelDataManagement_Click);
            // 
            // radMenuItemPersonelDataAnonymization
            // 
            this.radMenuItemPersonelDataAnonymization.Name = "radMenuItemPersonelDataAnonymization";
            this.radMenuItemPersonelDataAnonymization.Text = "Kişisel Verilerin Anonimleştirilmesi";
            this.radMenuItemPersonelDataAnonymization.Click += new System.EventHandler(this.radMenuItemPersonelDataAnonymization_Click);
            // 
            // RadMenuItemSettings
            // 
            this.RadMenuItemSettings.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.RadMenuItemConfigurationInfo,
            this.radMenuItemAnonymousDefinition,
            this.VersionInfoMenuItem});
            this.RadMenuItemSettings.Name = "RadMenuItemSettings";
            this.RadMenuItemSettings.Text = "Ayarlar";
            // 
            // RadMenuItemConfigurationInfo
            // 
            this.RadMenuItemConfigurationInfo.Name = "RadMenuItemConfigurationInfo";
            this.RadMenuItemConfigurationInfo.Text = "Konfigürasyon Bilgileri";
            this.RadMenuItemConfigurationInfo.Click += new System.EventHandler(this.menuItemProductSelection_Click);
            // 
            // radMenuItemAnonymousDefinition
            // 
            this.radMenuItemAnonymousDefinition.Name = "radMenuItemAnonymousDefinition";
            this.radMenuItemAnonymousDefinition.Text = "Anonim Alan Varsayılan Tanımları";
            this.radMenuItemAnonymousDefinition.Click += new System.EventHandler(this.radMenuItemAnonymousDefinition_Click);
            // 
            // radPanelMain
            // 
            this.radPanelMain.Controls.Add(this.radLabel2);
            this.radPanelMain.Location = new System.Drawing.Point(12, 26);
            this.radPanelMain.Name = "radPanelMain";
            this.radPanelMain.Size = new System.Drawing.Size(842, 528);
            this.radPanelMain.TabIndex = 4;
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = false;
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.radLabel2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.radLabel2.Location = new System.Drawing.Point(120, 196);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(598, 72);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = resources.GetString("radLabel2.Text");
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VersionInfoMenuItem
            // 
            this.VersionInfoMenuItem.Name = "VersionInfoMenuItem";
            this.VersionInfoMenuItem.Text = "Versiyon Bilgisi";
            this.VersionInfoMenuItem.Click += new System.EventHandler(this.VersionInfoMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 566);
            this.Controls.Add(this.radPanelMain);
            this.Controls.Add(this.radMenu1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "RadForm1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMain)).EndInit();
            this.radPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadMenu radMenu1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem RadMenuItemSettings;
        private Telerik.WinControls.UI.RadMenuItem RadMenuItemConfigurationInfo;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemPersonelDataManagement;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemAnonymousDefinition;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemPersonelDataAnonymization;
        private Telerik.WinControls.UI.RadPanel radPanelMain;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemMultiplePersonelDataManagement;
        private Telerik.WinControls.UI.RadMenuItem VersionInfoMenuItem;
    }
}
