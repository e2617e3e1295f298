namespace KVKK.Forms
{
    partial class ConfigurationForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.ProductTypeRadDropDown = new Telerik.WinControls.UI.RadDropDownList();
            this.productInfoLabel = new Telerik.WinControls.UI.RadLabel();
            this.entegrationCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.dbRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.dbTextBox = new Telerik.WinControls.UI.RadTextBox();
            this.dbRadButton = new Telerik.WinControls.UI.RadButton();
            this.saveConfigRadButton = new Telerik.WinControls.UI.RadButton();
            this.databaseTypeRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.radButtonCancel = new Telerik.WinControls.UI.RadButton();
            this.radDropDownListWorkArea = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelWorkArea = new Telerik.WinControls.UI.RadLabel();
            this.radLabelWorkAreaInfo = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProductTypeRadDropDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productInfoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.entegrationCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveConfigRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.databaseTypeRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListWorkArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWorkArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWorkAreaInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ProductTypeRadDropDown
            // 
            this.ProductTypeRadDropDown.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ProductTypeRadDropDown.Location = new System.Drawing.Point(136, 36);
            this.ProductTypeRadDropDown.Name = "ProductTypeRadDropDown";
            this.ProductTypeRadDropDown.Size = new System.Drawing.Size(171, 20);
            this.ProductTypeRadDropDown.TabIndex = 0;
            this.ProductTypeRadDropDown.Text = "Seçiniz..";
            this.ProductTypeRadDropDown.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ProductTypeRadDropDown_SelectedIndexChanged);
            this.ProductTypeRadDropDown.SelectedValueChanged += new System.EventHandler(this.ProductTypeRadDropDown_SelectedValueChanged);
            // 
            // productInfoLabel
            // 
            this.productInfoLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.productInfoLabel.Location = new System.Drawing.Point(55, 36);
            this.productInfoLabel.Name = "productInfoLabel";
            this.productInfoLabel.Size = new System.Drawing.Size(73, 18);
            this.productInfoLabel.TabIndex = 1;
            this.productInfoLabel.Text = "Ürün Bilgisi*";
            // 
            // entegrationCheckBox
            // 
            this.entegrationCheckBox.Location = new System.Drawing.Point(136, 62);
            this.entegrationCheckBox.Name = "entegrationCheckBox";
            this.entegrationCheckBox.Size = new System.Drawing.Size(144, 18);
            this.entegrationCheckBox.TabIndex = 1;
            this.entegrationCheckBox.Text = "Bordro Entegrasyonu var";
            this.entegrationCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.entegrationCheckBox_ToggleStateChanged);
            // 
            // dbRadLabel
            // 
            this.dbRadLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.dbRadLabel.Location = new System.Drawing.Point(6, 95);
            this.dbRadLabel.Name = "dbRadLabel";
            this.dbRadLabel.Size = new System.Drawing.Size(122, 18);
            this.dbRadLabel.TabIndex = 3;
            this.dbRadLabel.Text = "Veritabanı Bağlantısı*";
            // 
            // dbTextBox
            // 
            this.dbTextBox.Location = new System.Drawing.Point(136, 95);
            this.dbTextBox.Name = "dbTextBox";
            this.dbTextBox.ReadOnly = true;
            this.dbTextBox.Size = new System.Drawing.Size(303, 20);
            this.dbTextBox.TabIndex = 2;
            // 
            // dbRadButton
            // 
            this.dbRadButton.Location = new System.Drawing.Point(445, 95);
            this.dbRadButton.Name = "dbRadButton";
            this.dbRadButton.Size = new System.Drawing.Size(25, 21);
            this.dbRadButton.TabIndex = 3;
            this.dbRadButton.Text = "...";
            this.dbRadButton.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.dbRadButton.Click += new System.EventHandler(this.dbRadButton_Click);
            // 
            // saveConfigRadButton
            // 
            this.saveConfigRadButton.Location = new System.Drawing.Point(208, 218);
            this.saveConfigRadButton.Name = "saveConfigRadButton";
            this.saveConfigRadButton.Size = new System.Drawing.Size(110, 24);
            this.saveConfigRadButton.TabIndex = 5;
            this.saveConfigRadButton.Text = "Kaydet";
            this.saveConfigRadButton.Click += new System.EventHandler(this.saveConfigRadButton_Click);
            // 
            // databaseTypeRadLabel
            // 
            this.databaseTypeRadLabel.Location = new System.Drawing.Point(136, 87);
            this.databaseTypeRadLabel.Name = "databaseTypeRadLabel";
            this.databaseTypeRadLabel.Size = new System.Drawing.Size(2, 2);
            this.databaseTypeRadLabel.TabIndex = 7;
            // 
            // radButtonCancel
            // 
            this.radButtonCancel.Location = new System.Drawing.Point(329, 218);
            this.radButtonCancel.Name = "radButtonCancel";
            this.radButtonCancel.Size = new System.Drawing.Size(110, 24);
            this.radButtonCancel.TabIndex = 6;
            this.radButtonCancel.Text = "Vazgeç";
            this.radButtonCancel.Click += new System.EventHandler(this.radButtonCancel_Click);
            // 
            // radDropDownListWorkArea
            // 
            this.radDropDownListWorkArea.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListWorkArea.Location = new System.Drawing.Point(136, 129);
            this.radDropDownListWorkArea.Name = "radDropDownListWorkArea";
            this.radDropDownListWorkArea.Size = new System.Drawing.Size(171, 20);
            this.radDropDownListWorkArea.TabIndex = 4;
            this.radDropDownListWorkArea.Text = "Seçiniz..";
            // 
            // radLabelWorkArea
            // 
            this.radLabelWorkArea.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabelWorkArea.Location = new System.Drawing.Point(55, 131);
            this.radLabelWorkArea.Name = "radLabelWorkArea";
            this.radLabelWorkArea.Size = new System.Drawing.Size(83, 18);
            this.radLabelWorkArea.TabIndex = 10;
            this.radLabelWorkArea.Text = "Çalışma Alanı*";
            // 
            // radLabelWorkAreaInfo
            // 
            this.radLabelWorkAreaInfo.Location = new System.Drawing.Point(55, 166);
            this.radLabelWorkAreaInfo.Name = "radLabelWorkAreaInfo";
            this.radLabelWorkAreaInfo.Size = new System.Drawing.Size(268, 18);
            this.radLabelWorkAreaInfo.TabIndex = 12;
            this.radLabelWorkAreaInfo.Text = "Çalışma alanını Tigerhr ile aynı olacak şekilde seçiniz.";
            this.radLabelWorkAreaInfo.Visible = false;
            // 
            // ConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 263);
            this.Controls.Add(this.radLabelWorkAreaInfo);
            this.Controls.Add(this.radLabelWorkArea);
            this.Controls.Add(this.radDropDownListWorkArea);
            this.Controls.Add(this.radButtonCancel);
            this.Controls.Add(this.databaseTypeRadLabel);
            this.Controls.Add(this.saveConfigRadButton);
            this.Controls.Add(this.dbRadButton);
            this.Controls.Add(this.dbTextBox);
            this.Controls.Add(this.dbRadLabel);
            this.Controls.Add(this.entegrationCheckBox);
            this.Controls.Add(this.productInfoLabel);
            this.Controls.Add(this.ProductTypeRadDropDown);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigurationForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Konfigürasyon Bilgileri";
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProductTypeRadDropDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productInfoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.entegrationCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveConfigRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.databaseTypeRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListWorkArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWorkArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWorkAreaInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadDropDownList ProductTypeRadDropDown;
        private Telerik.WinControls.UI.RadLabel productInfoLabel;
        private Telerik.WinControls.UI.RadCheckBox entegrationCheckBox;
        private Telerik.WinControls.UI.RadLabel dbRadLabel;
        private Telerik.WinControls.UI.RadTextBox dbTextBox;
        private Telerik.WinControls.UI.RadButton dbRadButton;
        private Telerik.WinControls.UI.RadButton saveConfigRadButton;
        private Telerik.WinControls.UI.RadLabel databaseTypeRadLabel;
        private Telerik.WinControls.UI.RadButton radButtonCancel;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListWorkArea;
        private Telerik.WinControls.UI.RadLabel radLabelWorkArea;
        private Telerik.WinControls.UI.RadLabel radLabelWorkAreaInfo;
    }
}
